/*
 * Drives a six-page collections screen: it fills labels from the localization database, reads
 * owned-piece flags from PlayerPrefs to style one indicator per collection, and lets the player
 * swipe between pages. OnGUI turns a horizontal drag into a new index_selected and calls
 * setTurnLeft or setTurnRight, which load the incoming picture and text and reset turnFrames to 0.
 * Update sees that zero on the next frame, plays the page animations and shrinks the previous big
 * indicator. That tween calls onFinshedleft or onFinshedright, which enlarges the new indicator,
 * updates name and price and commits lastIndex. isValid stays false between those points, so no
 * second swipe can start mid-turn.
 */
using UnityEngine;

[System.Serializable]
public class CollectionsLoca
	: MonoBehaviour
{
	public LocalizationDBLoader lDB;
	
	public UILabel labelRetuor;
	public UILabel labelMonbutin;
	public UILabel labelCompete;
	public UILabel labelLtp;
	public UILabel labelRtp;
	
  	public UILabel labelUne;
    public UILabel[] labelAchet;
    public UILabel[] labelVisa;
	
	/// <summary>
	/// Per-collection counters in the same 0 to 5 order as the indicator sprites: Num shows an
	/// owned count of 1 to 3, and NumC shows localized message 20 once all four pieces are owned.
	/// </summary>
	public UILabel[] Num;
	public UILabel[] NumC;
	
	/// <summary>
	/// Indicator sprites per collection, indexed 0 to 5 in the order checked by
	/// validCollectionsIsFinished; the selected index shows a big sprite and the others a small
	/// one.
	/// </summary>
	public UISprite[] Sprite_small_gray;
	public UISprite[] Sprite_small_yellow;
	public UISprite[] Sprite_big_gray;
	public UISprite[] Sprite_big_yellow;
	public UISprite[] SpritePeindre;
    public UISprite[] Sprite_backgroud_red;
	public UISprite[] Sprite_backgroud_yellow;
	
	public UILabel jiage;
	public UILabel name1;
	/// <summary>
	/// Filled once in Start and read by index_selected whenever a page is shown or turned to.
	/// </summary>
	private string[] introduce=new string[6];
	private string[] collectionNames=new string[6];
	private int[] sellPrices=new int[6];
	/// <summary>
	/// Set by setTurnLeft or setTurnRight and cleared by Update 70 frames later; while either is
	/// true, OnGUI ignores presses, drags and releases.
	/// </summary>
	private bool playleft=false;
	private bool playright=false;
	public GameObject[] move;
	public UISprite[] qiehuantu;
	public UILabel[] qiehuanzi;
	/// <summary>
	/// Frames since the last turn began. Starting at 70 means no turn is pending. setTurnLeft and
	/// setTurnRight set it to 0, which makes Update start the animation on the next frame, and
	/// every Update increments it.
	/// </summary>
	private int turnFrames=70;
	
	/// <summary>
	/// Last horizontal drag direction: -1 when the pointer moved left of the press point, 1 when it
	/// moved right, and 0 after a turn starts.
	/// </summary>
	private int direction=0;
	private Vector2 first;
	private Vector2 second;
		
	private TweenScale Ts;
	private TweenAlpha Ta;
	
	/// <summary>
	/// Minimum horizontal distance, in GUI pixels, between press and release for a swipe to change
	/// page.
	/// </summary>
	private int distanceOffset = 80;

	/// <summary>
	/// Static copy of index_selected, refreshed at the start of every Update so other code can read
	/// the current page without a reference to this component.
	/// </summary>
	[System.NonSerialized]
	public static int		id = 0;
	
    public GameObject[] Obj_Yellow_small;
    public GameObject[] Obj_Yellow_big;
    public GameObject[] Obj_Gray_small;
    public GameObject[] Obj_Gray_big;
	public GameObject ObjName;
	public GameObject Objjiage;
	
    public string       langue = "en";
	
	/// <summary>
	/// Total time of the page number fade: movePageNum spends half of it fading out and
	/// updateLabelPageNumAlpha half fading in, 0.25 s each.
	/// </summary>
	private float duration_circlePoint = 0.5f;
	public GameObject arrowLeft;
	public GameObject arrowRight;
	public ArrowRightAnim arrowRightAnim;
	public ArrowLeftAnim arrowLeftAnim;
	public GameObject labelPageNum;
	/// <summary>
	/// lastIndex is the page committed on screen and index_selected the page being moved to; they
	/// differ only between a swipe and the end of the shrink tween.
	/// </summary>
	public int lastIndex;
	public int index_selected;
	
	/// <summary>
	/// isValid is false while a turn's tweens run; pupupValid being true blocks swipes while the
	/// help popup may still be up.
	/// </summary>
	public  bool isValid				= true;
	public  bool pupupValid			    = true;
	
	public GameObject Pop_Help1;
	
	#region MonoBehaviour functions
	
	/// <summary>
	/// Order matters: texts, names and prices are filled first, resetCirclePointStatus hides every
	/// indicator, validCollectionsIsFinished then re-enables the needed ones and enlarges page 0,
	/// and only then are name and price shown. When either help flag reads 0 (PlayerPrefs.GetInt
	/// also returns 0 for a missing key), the popup is hidden and swipes are allowed at once.
	/// </summary>
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("Help Popups Displayed") == 0 || PlayerPrefs.GetInt("Help Collections Displayed") == 0)
		{
			Pop_Help1.gameObject.SetActive(false);
			
			pupupValid = false;
		}

        LocCtrl.i.LoadDB();
        labelRetuor.text = LocCtrl.i.db.GetMessage(13);
        labelMonbutin.text = LocCtrl.i.db.GetMessage(63);
        labelCompete.text = LocCtrl.i.db.GetMessage(30);
        labelLtp.text = LocCtrl.i.db.GetMessage(17);
        labelRtp.text = LocCtrl.i.db.GetMessage(17);
        labelUne.text = LocCtrl.i.db.GetMessage(79);       
        index_selected = 0;
        lastIndex = index_selected;
	    // Both label pairs use the same messages, 50 and 47.
	    for(int i=0; i<2; i++) {
	        labelVisa[i].text = LocCtrl.i.db.GetMessage(50);
	        labelAchet[i].text = LocCtrl.i.db.GetMessage(47);
	    }
	    // Messages 377 to 382 supply the names and 389 to 394 the introductions, one per page
	    // index.
	    for (int i = 0; i < 6; i++)
        {
            collectionNames[i] = LocCtrl.i.db.GetMessage(377 + i);
            introduce[i] = LocCtrl.i.db.GetMessage(389 + i);
            NumC[i].text = LocCtrl.i.db.GetMessage(20);
        }
		sellPrices[0] = 500;
        sellPrices[1] = 1000;
        sellPrices[2] = 2000;
        sellPrices[3] = 3000;
        sellPrices[4] = 4000;
        sellPrices[5] = 5000;
        resetCirclePointStatus();
		// Slot [1] holds the current page's picture and text, as setTurnLeft and setTurnRight also
		// use it. Copying the sprite name works even though resetCirclePointStatus has just
		// disabled the SpritePeindre renderers.
		qiehuantu[1].spriteName = SpritePeindre[index_selected].spriteName;
        qiehuanzi[1].text = introduce[index_selected];
		
		validCollectionsIsFinished();

		name1.text = collectionNames[index_selected];
        jiage.text = TextFormattingTools.SpacingNumbers(sellPrices[index_selected]);
		
		// Page 0 starts with only the right arrow animating, because there is no lower page to
		// move to.
		arrowRightAnim.setAction(true);
		arrowLeftAnim.pauseAnimation();
		
		(labelPageNum.GetComponent(typeof(UILabel)) as UILabel).text = "1";
	}
	
	/// <summary>
	/// Disables every label and sprite of all six indicators, including the SpritePeindre pictures,
	/// so nothing shows until validCollectionsIsFinished re-enables the states it needs.
	/// </summary>
	public virtual void resetCirclePointStatus()
	{
		for(int i = 0; i < 6; i++) {
            Num[i].enabled = false;
            NumC[i].enabled = false;
            Sprite_small_gray[i].enabled = false;
            Sprite_big_gray[i].enabled = false;
            Sprite_big_yellow[i].enabled = false;
            SpritePeindre[i].enabled = false;
            Sprite_backgroud_red[i].enabled = false;
            Sprite_small_yellow[i].enabled = false;
            Sprite_backgroud_yellow[i].enabled = false;
		}
	}
	/// <summary>
	/// For each collection, counts how many of its four pieces have an Owned flag of 1 and maps the
	/// count to one of three looks. A count of 0 shows only the small gray sprite. A count of 1 to
	/// 3 shows the number in Num over the yellow background, with the small gray sprite. A count of
	/// 4 shows NumC over the red background, with the small yellow sprite. Example: with Vangogh 1
	/// and 3 owned, i = 2 and Num[1] reads "2".
	/// </summary>
	public virtual void validCollectionsIsFinished()
	{
		int i = 0;
		
		if (PlayerPrefs.GetInt("Collection Ixmelix 1 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Ixmelix 2 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Ixmelix 3 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Ixmelix 4 Owned") == 1)
			i ++;
		if (i == 0)
		{
			Num[0].enabled = false;
			NumC[0].enabled = false;
        	Sprite_backgroud_red[0].enabled = false;
			Sprite_backgroud_yellow[0].enabled = false;
			Sprite_small_gray[0].enabled = true;
			Sprite_small_yellow[0].enabled = false;
		}
		if (i == 4)
		{
			Num[0].enabled = false;
			NumC[0].enabled = true;
        	Sprite_backgroud_red[0].enabled = true;
			Sprite_backgroud_yellow[0].enabled = false;
			Sprite_small_gray[0].enabled = false;
			Sprite_small_yellow[0].enabled = true;
		}
		if (i > 0 && i < 4)
		{
			Num[0].text = i.ToString();
			Num[0].enabled = true;
			NumC[0].enabled = false;
        	Sprite_backgroud_red[0].enabled = false;
			Sprite_backgroud_yellow[0].enabled = true;
			Sprite_small_gray[0].enabled = true;
			Sprite_small_yellow[0].enabled = false;
		}
		
		
		
		
		// The same counter is reused for the next collection, so it must be reset before each
		// block.
		i = 0;
		if (PlayerPrefs.GetInt("Collection Vangogh 1 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Vangogh 2 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Vangogh 3 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Vangogh 4 Owned") == 1)
			i ++;
		
		if (i == 0)
		{
			Num[1].enabled = false;
			NumC[1].enabled = false;
        	Sprite_backgroud_red[1].enabled = false;
			Sprite_backgroud_yellow[1].enabled = false;
			Sprite_small_gray[1].enabled = true;
			Sprite_small_yellow[1].enabled = false;
		}
		if (i == 4)
		{
			Num[1].enabled = false;
			NumC[1].enabled = true;
        	Sprite_backgroud_red[1].enabled = true;
			Sprite_backgroud_yellow[1].enabled = false;
			Sprite_small_gray[1].enabled = false;
			Sprite_small_yellow[1].enabled = true;
		}
		if (i > 0 && i < 4)
		{
			Num[1].text = i.ToString();
			Num[1].enabled = true;
			NumC[1].enabled = false;
        	Sprite_backgroud_red[1].enabled = false;
			Sprite_backgroud_yellow[1].enabled = true;
			Sprite_small_gray[1].enabled = true;
			Sprite_small_yellow[1].enabled = false;
		}
		
		
		
		
		i = 0;
		if (PlayerPrefs.GetInt("Collection Delacroix 1 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Delacroix 2 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Delacroix 3 Owned") == 1)
			i ++;	
		if (PlayerPrefs.GetInt("Collection Delacroix 4 Owned") == 1)
			i ++;
		
		if (i == 0)
		{
			Num[2].enabled = false;
			NumC[2].enabled = false;
        	Sprite_backgroud_red[2].enabled = false;
			Sprite_backgroud_yellow[2].enabled = false;
			Sprite_small_gray[2].enabled = true;
			Sprite_small_yellow[2].enabled = false;
		}
		if (i == 4)
		{
			Num[2].enabled = false;
			NumC[2].enabled = true;
        	Sprite_backgroud_red[2].enabled = true;
			Sprite_backgroud_yellow[2].enabled = false;
			Sprite_small_gray[2].enabled = false;
			Sprite_small_yellow[2].enabled = true;
		}
		if (i > 0 && i < 4)
		{
			Num[2].text = i.ToString();
			Num[2].enabled = true;
			NumC[2].enabled = false;
        	Sprite_backgroud_red[2].enabled = false;
			Sprite_backgroud_yellow[2].enabled = true;
			Sprite_small_gray[2].enabled = true;
			Sprite_small_yellow[2].enabled = false;
		}
		
		
		
		
		i = 0;
		if (PlayerPrefs.GetInt("Collection Delatour 1 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Delatour 2 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Delatour 3 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Delatour 4 Owned") == 1)
			i ++;
		
		if (i == 0)
		{
			Num[3].enabled = false;
			NumC[3].enabled = false;
        	Sprite_backgroud_red[3].enabled = false;
			Sprite_backgroud_yellow[3].enabled = false;
			Sprite_small_gray[3].enabled = true;
			Sprite_small_yellow[3].enabled = false;
		}
		if (i == 4)
		{
			Num[3].enabled = false;
			NumC[3].enabled = true;
        	Sprite_backgroud_red[3].enabled = true;
			Sprite_backgroud_yellow[3].enabled = false;
			Sprite_small_gray[3].enabled = false;
			Sprite_small_yellow[3].enabled = true;
		}
		if (i > 0 && i < 4)
		{
			Num[3].text = i.ToString();
			Num[3].enabled = true;
			NumC[3].enabled = false;
        	Sprite_backgroud_red[3].enabled = false;
			Sprite_backgroud_yellow[3].enabled = true;
			Sprite_small_gray[3].enabled = true;
			Sprite_small_yellow[3].enabled = false;
		}
		
		
		
		
		i = 0;
		if (PlayerPrefs.GetInt("Collection Picasso 1 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Picasso 2 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Picasso 3 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Picasso 4 Owned") == 1)
			i ++;
		
		if (i == 0)
		{
			Num[4].enabled = false;
			NumC[4].enabled = false;
        	Sprite_backgroud_red[4].enabled = false;
			Sprite_backgroud_yellow[4].enabled = false;
			Sprite_small_gray[4].enabled = true;
			Sprite_small_yellow[4].enabled = false;
		}
		if (i == 4)
		{
			Num[4].enabled = false;
			NumC[4].enabled = true;
        	Sprite_backgroud_red[4].enabled = true;
			Sprite_backgroud_yellow[4].enabled = false;
			Sprite_small_gray[4].enabled = false;
			Sprite_small_yellow[4].enabled = true;
		}
		if (i > 0 && i < 4)
		{
			Num[4].text = i.ToString();
			Num[4].enabled = true;
			NumC[4].enabled = false;
        	Sprite_backgroud_red[4].enabled = false;
			Sprite_backgroud_yellow[4].enabled = true;
			Sprite_small_gray[4].enabled = true;
			Sprite_small_yellow[4].enabled = false;
		}
		
		
		
		
		i = 0;
		if (PlayerPrefs.GetInt("Collection Bruegel 1 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Bruegel 2 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Bruegel 3 Owned") == 1)
			i ++;
		if (PlayerPrefs.GetInt("Collection Bruegel 4 Owned") == 1)
			i ++;
		
		if (i == 0)
		{
			Num[5].enabled = false;
			NumC[5].enabled = false;
        	Sprite_backgroud_red[5].enabled = false;
			Sprite_backgroud_yellow[5].enabled = false;
			Sprite_small_gray[5].enabled = true;
			Sprite_small_yellow[5].enabled = false;
		}
		if (i == 4)
		{
			Num[5].enabled = false;
			NumC[5].enabled = true;
        	Sprite_backgroud_red[5].enabled = true;
			Sprite_backgroud_yellow[5].enabled = false;
			Sprite_small_gray[5].enabled = false;
			Sprite_small_yellow[5].enabled = true;
		}
		if (i > 0 && i < 4)
		{
			Num[5].text = i.ToString();
			Num[5].enabled = true;
			NumC[5].enabled = false;
        	Sprite_backgroud_red[5].enabled = false;
			Sprite_backgroud_yellow[5].enabled = true;
			Sprite_small_gray[5].enabled = true;
			Sprite_small_yellow[5].enabled = false;
		}
		
		// Swaps the selected indicator's small sprite for its big one. A small gray sprite means
		// the collection is incomplete; otherwise the yellow one is enlarged. The big sprites are
		// all off at this point because resetCirclePointStatus disabled them.
		if (Sprite_small_gray[index_selected].enabled)
		{
			Sprite_small_gray[index_selected].enabled = false;
			Sprite_big_gray[index_selected].enabled = true;
		}
		else
		{
			Sprite_small_yellow[index_selected].enabled = false;
			Sprite_big_yellow[index_selected].enabled = true;
		}
	}
	
	
	public virtual void Update()
	{
		id = index_selected;
		
		// Once the help popup has been closed, the next mouse release clears pupupValid and OnGUI
		// starts accepting swipes.
		if (Input.GetMouseButtonUp(0))
			if (Pop_Help1.gameObject.activeSelf == false)
				if (pupupValid == true)
					pupupValid = false;
		
		// Runs once per left turn, because turnFrames is 0 only on the frame after setTurnLeft. It
		// shrinks the current big indicator back to its small scale (22x24 yellow, 21x19 gray) and
		// fades out the name and price. The tween's finish callback, onFinshedleft, then enlarges
		// the new page's indicator.
		if (playleft == true && turnFrames == 0)
		{
			isValid = false;
			move[1].animation.Play("L_TurnLeft");
			move[2].animation.Play("L_RightTurnLeft");
			if (Sprite_big_yellow[lastIndex].enabled)
			{
				Ts = TweenScale.Begin(Obj_Yellow_big[lastIndex], 0.5f,
					new Vector3(22, 24, 1));
				Ts.eventReceiver = this.gameObject;
				Ts.callWhenFinished = "onFinshedleft";
			}
			else
			{
				TweenScale Ts1 = TweenScale.Begin(Obj_Gray_big[lastIndex], 0.5f,
					new Vector3(21, 19, 1));
				Ts1.eventReceiver = this.gameObject;
				Ts1.callWhenFinished = "onFinshedleft";				
			}	

			Ta = TweenAlpha.Begin(ObjName, 0.5f, 0);
			Ta = TweenAlpha.Begin(Objjiage, 0.5f, 0);	
			
			// Arrow visibility at the ends: on page 0 the left arrow is hidden and paused, and on
			// page 5 the right arrow is hidden. Leaving page 5 shows the right arrow again.
			if(index_selected==0)
			{
				showArrowLeft(false);
				arrowLeftAnim.pauseAnimation();
			}
			if(index_selected==5)
			{
				showArrowRight(false);
				arrowRightAnim.pauseAnimation();
			}
			else if(lastIndex == 5) {
				showArrowRight(true);
				arrowRightAnim.setAction(true);
			}
			movePageNum();
			
			//call moveArrow
			switch (index_selected) {
				// Only arrows that can still be used are moved beside the new page's indicator:
				// page 0 has no lower page and page 5 no higher one.
				case 0:
					moveArrowRight();
					break;
				case 5:
					moveArrowLeft();
					break;
				default:
					moveArrowRight();
					moveArrowLeft();
					break;
			}
		}
		
		// Mirror of the left branch for a move to a lower index; the shrink tween reports to
		// onFinshedright instead.
		if (playright == true && turnFrames == 0)
		{
			isValid = false;
			move[1].animation.Play("L_TurnRight");
			move[0].animation.Play("L_LeftTurnRight");
			
			if (Sprite_big_yellow[lastIndex].enabled)
				Ts = TweenScale.Begin(Obj_Yellow_big[lastIndex], 0.5f,
					new Vector3(22, 24, 1));
			else
				Ts = TweenScale.Begin(Obj_Gray_big[lastIndex], 0.5f,
					new Vector3(21, 19, 1));
			
			Ta = TweenAlpha.Begin(ObjName, 0.5f, 0);
			Ta = TweenAlpha.Begin(Objjiage, 0.5f, 0);
			
			// Ts holds whichever scale tween was just started, so the callback is attached in both
			// the yellow and gray cases.
			Ts.eventReceiver = this.gameObject;
			Ts.callWhenFinished = "onFinshedright";
			
			if(index_selected==0)
			{
				showArrowLeft(false);
				arrowLeftAnim.pauseAnimation();
			}
			if(index_selected==5)
			{
				showArrowRight(false);
				arrowRightAnim.pauseAnimation();
			}
			else if(lastIndex == 5) {
				showArrowRight(true);
				arrowRightAnim.setAction(true);
			}
			movePageNum();
			
			//call moveArrow
			switch (index_selected) {
				case 0:
					moveArrowRight();
					break;
				case 5:
					moveArrowLeft();
					break;
				default:
					moveArrowRight();
					moveArrowLeft();
					break;
			}
		}
		// When the count reaches 70 after a turn, the play flags clear. OnGUI accepts input again
		// if the finish callback has also restored isValid. Example: a turn started at frame 0
		// unblocks input at frame 70, about 1.2 s at 60 fps.
		turnFrames++;
		if (turnFrames == 70)
		{
			playright = false;
			playleft = false;
		}
	}
	
	
	/// <summary>
	/// Swipe detection runs only when no turn is in progress and the help popup no longer blocks
	/// input. MouseDown stores the start point, each drag sets direction from the sign of the x
	/// change, and mouseUp compares the release x with the start.
	/// </summary>
	public virtual void OnGUI()
	{
		if (isValid == true && pupupValid == false)
		{
			
			if (Event.current.type == EventType.MouseDown  && playright == false && playleft == false)
			{
				first = Event.current.mousePosition;
			}
			if (Event.current.type == EventType.mouseDrag && playright == false && playleft == false)
			{
				
				second = Event.current.mousePosition;
	
				if (second.x < first.x)
				{
					direction = -1;
				}
				if (second.x > first.x)
				{
					direction = 1;
				}
			}
			if (Event.current.type == EventType.mouseUp && playright == false && playleft == false)
			{
				
				second = Event.current.mousePosition;
	
				if (direction != 0)
				{
					// Example: pressing at x = 300 and dragging left to release at x = 150 gives
					// direction -1 and a distance of 150 > 80, so from lastIndex 2 the page
					// becomes 3 and setTurnLeft runs. A release within 80 pixels changes nothing.
					// The lastIndex < 5 and > 0 checks keep index_selected within 0 to 5.
					if (Mathf.Abs(second.x - first.x) > distanceOffset)
					{
						if (direction == -1 && lastIndex < 5 && playright == false && playleft == false)
						{
							index_selected = lastIndex + 1;
							setTurnLeft();
						}
	
						if (direction == 1 && lastIndex > 0 && playright == false && playleft == false)
						{
							index_selected = lastIndex - 1;
							setTurnRight();
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Prepares a move to a higher index. Slot [1] keeps the old picture and text, slot [2]
	/// receives the new ones and slot [0] is hidden, so the L_TurnLeft animations started in Update
	/// show the new content. Setting turnFrames to 0 triggers that Update branch, and clearing
	/// direction makes the next swipe start fresh.
	/// </summary>
	public virtual void setTurnLeft()
	{
			playleft = true;
			qiehuantu[1].spriteName = SpritePeindre[lastIndex].spriteName;
			qiehuantu[2].spriteName = SpritePeindre[index_selected].spriteName;
			qiehuantu[0].enabled = false;
			qiehuantu[2].enabled = true;
		
			qiehuanzi[1].text = introduce[lastIndex];
			qiehuanzi[2].text = introduce[index_selected];
			qiehuanzi[0].enabled = false;
			qiehuanzi[2].enabled = true;
		
			turnFrames = 0;
			direction = 0;
	}
	
	/// <summary>
	/// Same as setTurnLeft for a move to a lower index: slot [0] takes the incoming page and slot
	/// [2] is hidden.
	/// </summary>
	public virtual void setTurnRight()
	{
			playright = true;
			qiehuantu[1].spriteName = SpritePeindre[lastIndex].spriteName;
			qiehuantu[0].spriteName = SpritePeindre[index_selected].spriteName;
		
			qiehuantu[2].enabled = false;
			qiehuantu[0].enabled = true;
		
			qiehuanzi[1].text = introduce[lastIndex];
			qiehuanzi[0].text = introduce[index_selected];
		
			qiehuanzi[2].enabled = false;
			qiehuanzi[0].enabled = true;
		
			turnFrames = 0;
			direction = 0;
	}

	
	/// <summary>
	/// Called by the shrink tween once the old indicator is small again. It restores the old page's
	/// small sprite (yellow or gray, whichever was big). It then snaps the new big sprite to small
	/// scale with a zero-length tween, shows it and grows it to 38x37 over 0.5 s, and fills and
	/// fades in the name and price. Setting lastIndex and isValid last commits the turn and reopens
	/// OnGUI.
	/// </summary>
	public virtual void onFinshedleft()
	{
		// A small yellow sprite on the new page means that collection is complete, so it gets the
		// yellow big sprite; otherwise it gets the gray one.
		if (Sprite_small_yellow[index_selected].enabled)
		{
			if (Sprite_big_yellow[lastIndex].enabled)
			{
				Sprite_big_yellow[lastIndex].enabled = false;
				Sprite_small_yellow[lastIndex].enabled = true;
			}
			else
			{
				Sprite_big_gray[lastIndex].enabled = false;
				Sprite_small_gray[lastIndex].enabled = true;
			}
			Ts = TweenScale.Begin(Obj_Yellow_big[index_selected], 0, new Vector3(22, 24, 1));
			Sprite_big_yellow[index_selected].enabled = true;
			Sprite_small_yellow[index_selected].enabled = false;
			
			Ts = TweenScale.Begin(Obj_Yellow_big[index_selected], 0.5f, new Vector3(38, 37, 1));
			
			name1.text = collectionNames[index_selected];
            jiage.text = TextFormattingTools.SpacingNumbers(sellPrices[index_selected]);
			
			Ta = TweenAlpha.Begin(ObjName, 0.5f, 1);
			Ta = TweenAlpha.Begin(Objjiage, 0.5f, 1);
		}
		else
		{
			if (Sprite_big_yellow[lastIndex].enabled)
			{
				Sprite_big_yellow[lastIndex].enabled = false;
				Sprite_small_yellow[lastIndex].enabled = true;
			}
			else
			{
				Sprite_big_gray[lastIndex].enabled = false;
				Sprite_small_gray[lastIndex].enabled = true;
			}		
			Ts = TweenScale.Begin(Obj_Gray_big[index_selected], 0, new Vector3(21, 19, 1));
			Sprite_small_gray[index_selected].enabled = false;
			Sprite_big_gray[index_selected].enabled = true;
			
			Ts = TweenScale.Begin(Obj_Gray_big[index_selected], 0.5f, new Vector3(38, 37, 1));
			
			name1.text = collectionNames[index_selected];
            jiage.text = TextFormattingTools.SpacingNumbers(sellPrices[index_selected]);
			
			Ta = TweenAlpha.Begin(ObjName, 0.5f, 1);
			Ta = TweenAlpha.Begin(Objjiage, 0.5f, 1);
		}
		lastIndex = index_selected;
		isValid = true;
	}
	
	/// <summary>
	/// Same steps as onFinshedleft; the right-turn tween calls this one.
	/// </summary>
	public virtual void onFinshedright()
	{
		if (Sprite_small_yellow[index_selected].enabled)
		{
			if (Sprite_big_yellow[lastIndex].enabled)
			{
				Sprite_big_yellow[lastIndex].enabled = false;
				Sprite_small_yellow[lastIndex].enabled = true;
			}
			else
			{
				Sprite_big_gray[lastIndex].enabled = false;
				Sprite_small_gray[lastIndex].enabled = true;
			}
			Ts = TweenScale.Begin(Obj_Yellow_big[index_selected], 0, new Vector3(22, 24, 1));
			Sprite_big_yellow[index_selected].enabled = true;
			Sprite_small_yellow[index_selected].enabled = false;
			
			Ts = TweenScale.Begin(Obj_Yellow_big[index_selected], 0.5f, new Vector3(38, 37, 1));
			
			name1.text = collectionNames[index_selected];
            jiage.text = TextFormattingTools.SpacingNumbers(sellPrices[index_selected]);
			
			Ta = TweenAlpha.Begin(ObjName, 0.5f, 1);
			Ta = TweenAlpha.Begin(Objjiage, 0.5f, 1);
		}
		else
		{
			if (Sprite_big_yellow[lastIndex].enabled)
			{
				Sprite_big_yellow[lastIndex].enabled = false;
				Sprite_small_yellow[lastIndex].enabled = true;
			}
			else
			{
				Sprite_big_gray[lastIndex].enabled = false;
				Sprite_small_gray[lastIndex].enabled = true;
			}		
			Ts = TweenScale.Begin(Obj_Gray_big[index_selected], 0, new Vector3(21, 19, 1));
			Sprite_small_gray[index_selected].enabled = false;
			Sprite_big_gray[index_selected].enabled = true;
			
			Ts = TweenScale.Begin(Obj_Gray_big[index_selected], 0.5f, new Vector3(38, 37, 1));
			
			name1.text = collectionNames[index_selected];
            jiage.text = TextFormattingTools.SpacingNumbers(sellPrices[index_selected]);
			
			Ta = TweenAlpha.Begin(ObjName, 0.5f, 1);
			Ta = TweenAlpha.Begin(Objjiage, 0.5f, 1);
		}
		lastIndex = index_selected;
		isValid = true;
	}
	
	/// <summary>
	/// Fades the page number out over 0.25 s; the callback then moves and relabels it while it is
	/// invisible.
	/// </summary>
	public virtual void movePageNum()
	{
		TweenAlpha ta = TweenAlpha.Begin(labelPageNum, duration_circlePoint / 2, 0);
		ta.eventReceiver = this.gameObject;
		ta.callWhenFinished = "updateLabelPageNumAlpha";
	}
	
	/// <summary>
	/// Aligns the label's x with the new page's big yellow indicator object and shows the one-based
	/// page number, so index_selected 3 shows "4", then fades it back in over 0.25 s.
	/// </summary>
	public virtual void updateLabelPageNumAlpha()
	{
		GameObject go = Obj_Yellow_big[index_selected];
		labelPageNum.transform.position = new Vector3(go.transform.position.x, labelPageNum.transform.position.y, labelPageNum.transform.position.z);
		(labelPageNum.GetComponent(typeof(UILabel)) as UILabel).text = ("" + (index_selected + 1));
		TweenAlpha.Begin(labelPageNum, duration_circlePoint / 2, 1);
	}
	
	public virtual void moveArrowRight()
	{
		updateArrowRightAlpha();
	}
	
	/// <summary>
	/// Pauses the right arrow's animation, moves it to the new page's indicator offset by +0.139573
	/// in x with z set to 0, then restarts the animation.
	/// </summary>
	public virtual void updateArrowRightAlpha()
	{
		arrowRightAnim.pauseAnimation();
		
		GameObject go = Obj_Yellow_big[index_selected];
		arrowRight.transform.position = new Vector3(go.transform.position.x + 0.139573f, go.transform.position.y, 0);
		callRightAnim();
	}
	
	public virtual void callRightAnim()
	{
		arrowRightAnim.setAction(true);
	}
	
	public virtual void moveArrowLeft()
	{
		updateArrowLeftAlpha();
	}
	
	/// <summary>
	/// Same as updateArrowRightAlpha, with the arrow placed the same distance to the left.
	/// </summary>
	public virtual void updateArrowLeftAlpha()
	{
		arrowLeftAnim.pauseAnimation();
		
		GameObject go = Obj_Yellow_big[index_selected];
		arrowLeft.transform.position = new Vector3(go.transform.position.x - 0.139573f, go.transform.position.y, 0);
		callLeftAnim();
	}
	
	public virtual void callLeftAnim()
	{
		arrowLeftAnim.setAction(true);
	}
	
	/// <summary>
	/// Hides the left arrow by alpha only, so its GameObject stays active; showArrowRight instead
	/// hides the right arrow by deactivating it.
	/// </summary>
	public virtual void showArrowLeft(bool show)
	{
		UISprite sprite = arrowLeft.GetComponent("UISprite") as UISprite;
		
		if(show)
		{
			sprite.alpha = 1;
		}
		else
		{
			sprite.alpha = 0;
		}
	}
	
	public virtual void showArrowRight(bool show)
	{
		if(show)
		{
			arrowRight.gameObject.SetActive(true);
		}
		else
		{
			arrowRight.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Has no body; calls with any direction do nothing.
	/// </summary>
	public virtual void setValid(int direction) {}
	
	/// <summary>
	/// Sets the committed page index directly; index_selected and the indicators are not updated
	/// here.
	/// </summary>
	public virtual void setLastIndex(int index)
	{
		lastIndex = index;
	}
	
	#endregion
}
