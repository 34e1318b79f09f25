/*
 * Shows four Bruegel collection slots, each marked owned or not from PlayerPrefs, and lets the
 * player swipe between the owned ones. Start sets every slot's sprites and selects the first owned
 * slot. OnGUI turns a long enough horizontal drag into a pending move by setting playleft or
 * playright, step and frameCounter. Update plays the slide animations on the next frame, starts a
 * shrink tween on the old slot's marker and moves Pnum. The tween's callback then swaps the marker
 * sprites and grows the new one, and drags are ignored while either flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class PbruegeLoca : MonoBehaviour
{
	public LocalizationDBLoader lDB;

	/// <summary>
	/// num, hd and bhs are shown for slots not owned, numy, yd and ys for owned ones; every array
	/// is indexed by slot 0 to 3 and needs at least four entries.
	/// </summary>
	public UILabel[] num;
	
	public UILabel[] numy;
	
	/// <summary>
	/// yd also means owned but not selected: the selected slot has yd off and byd on, and the swipe
	/// search in OnGUI relies on that to skip the current slot.
	/// </summary>
	public UISprite[] yd;
	
	public UISprite[] hd;
	
	public UISprite[] byd;
	
	public UISprite[] bhs;
	
	public UISprite[] ys;
	
	/// <summary>
	/// tupian stays disabled and serves only as the source of sprite names copied into qiehuantu.
	/// </summary>
	public UISprite[] tupian;
	
	/// <summary>
	/// Index of the selected slot, 0 to 3; its inspector value is where Start begins looking for an
	/// owned slot.
	/// </summary>
	public int Pnum;
	
	private Vector2 first;
	
	private Vector2 second;
	
	/// <summary>
	/// -1 after a leftward drag and 1 after a rightward one, judged from the latest drag position
	/// against the press position.
	/// </summary>
	private int direction;
	
	/// <summary>
	/// playleft moves to a higher slot and playright to a lower one; either flag blocks new input
	/// until frameCounter reaches 60.
	/// </summary>
	private bool playleft;
	
	private bool playright;
	
	private string[] paintingNames;
	
	public GameObject[] move;
	
	/// <summary>
	/// qiehuantu[0], [1] and [2] hold the previous, current and next pictures during a slide.
	/// </summary>
	public UISprite[] qiehuantu;
	
	public UILabel qiehuanzi;
	
	/// <summary>
	/// Frames since a move was accepted: 0 triggers the animations in Update, and 60 releases the
	/// input lock.
	/// </summary>
	private int frameCounter;
	
	/// <summary>
	/// Number of slots the pending move jumps, 1 to 3, so that slots not owned are passed over.
	/// </summary>
	private int step;
	
	/// <summary>
	/// Minimum horizontal distance in pixels between press and release for a swipe to count.
	/// </summary>
	private int distanceOffset;
	
	private TweenScale Ts;
	
	public GameObject[] ObjY;
	
	public GameObject[] ObjBy;
	
	public string langue;

	public PbruegeLoca()
	{
		this.paintingNames = new string[4];
		this.frameCounter = 70;
		this.distanceOffset = 80;
		this.langue = "en";
	}

	public void Start()
	{
		LocCtrl.i.LoadDB();
		this.paintingNames[0] = LocCtrl.i.db.GetMessage(415);
		this.paintingNames[1] = LocCtrl.i.db.GetMessage(417);
		this.paintingNames[2] = LocCtrl.i.db.GetMessage(416);
		this.paintingNames[3] = LocCtrl.i.db.GetMessage(418);
		for (int i = 0; i < 4; i++)
		{
			this.num[i].enabled = false;
			this.numy[i].enabled = false;
			this.yd[i].enabled = false;
			this.hd[i].enabled = false;
			this.byd[i].enabled = false;
			this.bhs[i].enabled = false;
			this.ys[i].enabled = false;
			this.tupian[i].enabled = false;
		}
		// PlayerPrefs.GetInt returns 0 for a missing key, so a slot that was never recorded counts
		// as not owned.
		if (PlayerPrefs.GetInt("Collection Bruegel 1 Owned") == 1)
		{
			this.num[0].enabled = false;
			this.numy[0].enabled = true;
			this.yd[0].enabled = true;
			this.hd[0].enabled = false;
			this.bhs[0].enabled = false;
			this.ys[0].enabled = true;
		}
		else
		{
			this.num[0].enabled = true;
			this.numy[0].enabled = false;
			this.yd[0].enabled = false;
			this.hd[0].enabled = true;
			this.bhs[0].enabled = true;
			this.ys[0].enabled = false;
		}
		if (PlayerPrefs.GetInt("Collection Bruegel 2 Owned") == 1)
		{
			this.num[1].enabled = false;
			this.numy[1].enabled = true;
			this.yd[1].enabled = true;
			this.hd[1].enabled = false;
			this.bhs[1].enabled = false;
			this.ys[1].enabled = true;
		}
		else
		{
			this.num[1].enabled = true;
			this.numy[1].enabled = false;
			this.yd[1].enabled = false;
			this.hd[1].enabled = true;
			this.bhs[1].enabled = true;
			this.ys[1].enabled = false;
		}
		if (PlayerPrefs.GetInt("Collection Bruegel 3 Owned") == 1)
		{
			this.num[2].enabled = false;
			this.numy[2].enabled = true;
			this.yd[2].enabled = true;
			this.hd[2].enabled = false;
			this.bhs[2].enabled = false;
			this.ys[2].enabled = true;
		}
		else
		{
			this.num[2].enabled = true;
			this.numy[2].enabled = false;
			this.yd[2].enabled = false;
			this.hd[2].enabled = true;
			this.bhs[2].enabled = true;
			this.ys[2].enabled = false;
		}
		if (PlayerPrefs.GetInt("Collection Bruegel 4 Owned") == 1)
		{
			this.num[3].enabled = false;
			this.numy[3].enabled = true;
			this.yd[3].enabled = true;
			this.hd[3].enabled = false;
			this.bhs[3].enabled = false;
			this.ys[3].enabled = true;
		}
		else
		{
			this.num[3].enabled = true;
			this.numy[3].enabled = false;
			this.yd[3].enabled = false;
			this.hd[3].enabled = true;
			this.bhs[3].enabled = true;
			this.ys[3].enabled = false;
		}
		// Advances Pnum to the first owned slot at or after its starting value; at this point yd
		// is enabled only for owned slots.
		for (; this.Pnum < 4; this.Pnum++)
		{
			if (this.yd[this.Pnum].enabled)
			{
				break;
			}
		}
		// Puts the current picture in the middle sprite and the following slot's picture on the
		// right, except at the last slot.
		this.qiehuantu[1].spriteName = this.tupian[this.Pnum].spriteName;
		if (this.Pnum != 3)
		{
			this.qiehuantu[2].spriteName = this.tupian[this.Pnum + 1].spriteName;
		}
		this.qiehuanzi.text = this.paintingNames[this.Pnum];
		// Marks the starting slot as selected by trading yd for byd.
		this.yd[this.Pnum].enabled = false;
		this.byd[this.Pnum].enabled = true;
		this.frameCounter = 0;
	}

	public void Update()
	{
		if (this.playleft)
		{
			// OnGUI runs after Update within a frame, so this fires on the frame after the swipe,
			// and it fires only once because frameCounter is incremented below.
			if (this.frameCounter == 0)
			{
				this.move[1].animation.Play("L_TurnLeft");
				this.move[2].animation.Play("L_RightTurnLeft");
				this.qiehuanzi.animation.Play("L_Down");
				// Shrinks the marker of the slot being left over 0.5 s. Its completion calls
				// onFinshedleft, which finds the old slot as Pnum - step because Pnum is advanced
				// right after.
				this.Ts = TweenScale.Begin(this.ObjBy[this.Pnum], 0.5f, new Vector3(22f, 24f, 1f));
				this.Ts.eventReceiver = base.gameObject;
				this.Ts.callWhenFinished = "onFinshedleft";
				this.Pnum += this.step;
			}
		}
		if (this.playright)
		{
			if (this.frameCounter == 0)
			{
				this.move[1].animation.Play("L_TurnRight");
				this.move[0].animation.Play("L_LeftTurnRight");
				this.qiehuanzi.animation.Play("L_Down");
				this.Ts = TweenScale.Begin(this.ObjBy[this.Pnum], 0.5f, new Vector3(22f, 24f, 1f));
				this.Ts.eventReceiver = base.gameObject;
				this.Ts.callWhenFinished = "onFinshedright";
				this.Pnum -= this.step;
			}
		}
		this.frameCounter++;
		// Sixty frames after a move starts, both flags clear and OnGUI accepts swipes again.
		if (this.frameCounter == 60)
		{
			this.playright = false;
			this.playleft = false;
		}
	}

	public void OnGUI()
	{
		if (Event.current.type == EventType.MouseDown && !this.playright && !this.playleft)
		{
			this.first = Event.current.mousePosition;
		}
		if (Event.current.type == EventType.MouseDrag && !this.playright && !this.playleft)
		{
			this.second = Event.current.mousePosition;
			if (this.second.x < this.first.x)
			{
				this.direction = -1;
			}
			if (this.second.x > this.first.x)
			{
				this.direction = 1;
			}
		}
		if (Event.current.type == EventType.MouseUp && !this.playright && !this.playleft)
		{
			this.second = Event.current.mousePosition;
			// A release counts only once a drag has set direction and the pointer has moved more
			// than distanceOffset horizontally. For example, a press at x 300 released at x 150
			// gives direction -1 and a distance of 150, which is over 80, so a move to a higher
			// slot is tried.
			if (this.direction != 0)
			{
				if (Mathf.Abs(this.second.x - this.first.x) > this.distanceOffset)
				{
					if (this.direction == -1)
					{
						if (this.Pnum < 3)
						{
							if (!this.playright && !this.playleft)
							{
								// Picks the nearest owned slot above Pnum within three slots. For
								// example, Pnum 0 with only slots 0 and 2 owned gives step 2,
								// since yd[1] is off; with no owned slot ahead the swipe is
								// dropped.
								if (this.yd[this.Pnum + 1].enabled && this.Pnum + 1 <= 3)
								{
									Debug.Log(1);
									this.step = 1;
								}
								else if (this.Pnum + 2 <= 3 && this.yd[this.Pnum + 2].enabled)
								{
									this.step = 2;
								}
								else if (this.Pnum + 3 <= 3 && this.yd[this.Pnum + 3].enabled)
								{
									this.step = 3;
								}
								else
								{
									return;
								}
								Debug.Log(this.Pnum);
								this.playleft = true;
								// Puts the current and target pictures in the middle and right
								// sprites and hides the left one; resetting frameCounter lets
								// Update start the slide on the next frame.
								this.qiehuantu[1].spriteName = this.tupian[this.Pnum].spriteName;
								this.qiehuantu[2].spriteName = this.tupian[this.Pnum + this.step].spriteName;
								this.qiehuantu[0].enabled = false;
								this.qiehuantu[2].enabled = true;
								this.qiehuanzi.text = this.paintingNames[this.Pnum + this.step];
								this.frameCounter = 0;
							}
						}
					}
					if (this.direction == 1)
					{
						if (this.Pnum > 0)
						{
							if (!this.playright && !this.playleft)
							{
								// Mirror of the left case: the nearest owned slot below Pnum,
								// within three slots.
								if (this.yd[this.Pnum - 1].enabled && this.Pnum - 1 >= 0)
								{
									this.step = 1;
								}
								else if (this.Pnum - 2 >= 0 && this.yd[this.Pnum - 2].enabled)
								{
									this.step = 2;
								}
								else if (this.Pnum - 3 >= 0 && this.yd[this.Pnum - 3].enabled)
								{
									this.step = 3;
								}
								else
								{
									return;
								}
								this.playright = true;
								this.qiehuantu[1].spriteName = this.tupian[this.Pnum].spriteName;
								this.qiehuantu[0].spriteName = this.tupian[this.Pnum - this.step].spriteName;
								this.qiehuantu[2].enabled = false;
								this.qiehuantu[0].enabled = true;
								this.qiehuanzi.text = this.paintingNames[this.Pnum - this.step];
								this.frameCounter = 0;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Runs when the shrink tween ends, with Pnum already at the new slot. The old slot (Pnum -
	/// step) returns to yd; the new slot's marker is snapped to the small scale, switched to byd
	/// and grown to (38, 37, 1) over 0.5 s.
	/// </summary>
	public void onFinshedleft()
	{
		this.byd[this.Pnum - this.step].enabled = false;
		this.yd[this.Pnum - this.step].enabled = true;
		this.Ts = TweenScale.Begin(this.ObjBy[this.Pnum], 0f, new Vector3(22f, 24f, 1f));
		this.byd[this.Pnum].enabled = true;
		this.yd[this.Pnum].enabled = false;
		this.Ts = TweenScale.Begin(this.ObjBy[this.Pnum], 0.5f, new Vector3(38f, 37f, 1f));
	}

	/// <summary>
	/// Same as onFinshedleft for a move to a lower slot, so the old slot is Pnum + step.
	/// </summary>
	public void onFinshedright()
	{
		this.byd[this.Pnum + this.step].enabled = false;
		this.yd[this.Pnum + this.step].enabled = true;
		this.Ts = TweenScale.Begin(this.ObjBy[this.Pnum], 0f, new Vector3(22f, 24f, 1f));
		this.byd[this.Pnum].enabled = true;
		this.yd[this.Pnum].enabled = false;
		this.Ts = TweenScale.Begin(this.ObjBy[this.Pnum], 0.5f, new Vector3(38f, 37f, 1f));
	}

	public void Main()
	{
	}
}
