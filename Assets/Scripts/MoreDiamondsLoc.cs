/*
 * Runs the diamond-pack shop screen. Start loads localized labels, prices, diamond amounts and
 * store product IDs, then starts store setup and a delayed detail refresh. OnGUI turns a
 * horizontal mouse swipe into a new index_selected and calls setTurnLeft or setTurnRight, which
 * fill the carousel slots and reset a frame counter. Update then plays the slide animation, tweens
 * and arrow moves once, and the tween callback onFinshedleft or onFinshedright commits lastIndex
 * and re-enables swiping. Update also redraws the buy controls every frame from isInternetOn and
 * itemsCanBuy, static state that the string-taking methods in the Android region set.
 */
using UnityEngine;
using System.Collections;
using ex2D;

public class MoreDiamondsLoc : MonoBehaviour {

	public LocalizationDBLoader lDB;
	public UILabel Dediamants;
	public UILabel Mon_Butin;
	public UILabel Return;
	/// <summary>
	/// Pack descriptions, filled in Start from messages 425 to 429 and indexed by pack 0 to 4.
	/// </summary>
	private string[] packDescriptions = new string[5];
	/// <summary>
	/// Pack names, filled in Start from messages 419 to 423.
	/// </summary>
	private string[] packNames = new string[5];
	public UISprite SpritePeindre;
	/// <summary>
	/// Diamonds per pack, shown through SpacingNumbers and added to the saved "Number Of Diams" by
	/// addDiamondsForPlayer.
	/// </summary>
	private int[] huodejiage = new int[5];
	/// <summary>
	/// Price text per pack. It starts as the EuroObjectValue figures with " $" and is replaced by
	/// store strings in LoadDiamondsValuesForAMA.
	/// </summary>
	private string[] qian = new string[5];
	public UILabel Text;
	public UILabel LabelBuy;
	public UILabel LabelRestore;
	public UILabel LabelBuyGrey;
	public UILabel LabelRestoreGrey;
	public UISprite SpriteBuy;
	public UISprite SpriteBuyGrey;
	public UISprite SpriteRestore;
	public UISprite SpriteRestoreGrey;
	public UILabel Tip_1;
	public UILabel Tip_2;
	public UILabel jiage;
	public UILabel name1;
	public GameObject[] ObjBy;
	public UISprite[] SpriteY;
	// 按钮向左右拨动
	public UISprite[] SpriteBy1;
	public string langue="en";
	public int id;
	/// <summary>
	/// Minimum horizontal travel, in GUI pixels, between press and release for a swipe to count.
	/// </summary>
	private int distanceOffset = 80;
	private bool playleft;
	private bool playright;
	// 拨动珠子向左右移动
	public GameObject[] move;
	public UISprite[] qiehuantu;
	public UILabel[] qiehuanzi;
	public UILabel[] qiehuanjiage;
	/// <summary>
	/// Frame counter for a turn. setTurnLeft and setTurnRight reset it to 0 so the next Update
	/// starts the animation exactly once, and the turn flags clear when it reaches 60. Starting at
	/// 70 keeps Update from animating before any swipe.
	/// </summary>
	private int jishuqi = 70;
	/// <summary>
	/// -1 for a leftward drag, 1 for a rightward one. It is set only on drag events and reset to 0
	/// when a turn starts.
	/// </summary>
	private int direction;
	// Touch detection
	
	private Vector2 first;
	private Vector2 second;
	
	// Tweens for animation
	
	private TweenScale Ts;
	private TweenAlpha Ta;
	public GameObject ObjName;
	public GameObject Objjiage;
	static public bool isInternetOn = false;
	private float duration_circlePoint = 0.5f;
	public GameObject arrowLeft;
	public GameObject arrowRight;
	public ArrowRightAnim arrowRightAnim;
	public ArrowLeftAnim arrowLeftAnim;
	public GameObject labelPageNum;
	/// <summary>
	/// Pack currently on screen. It lags behind index_selected until a finish callback copies it
	/// across.
	/// </summary>
	public int lastIndex;
	static public int index_selected = 0;
	/// <summary>
	/// False while a turn's shrink tween runs. OnGUI ignores swipes until a finish callback sets it
	/// back.
	/// </summary>
	public bool isValid = true;

	//Help popup
	public GameObject Pop_Help1;
	/// <summary>
	/// While true, swipes are ignored. Start clears it unless both help keys are nonzero, and
	/// Update clears it on the first mouse release once the popup is inactive.
	/// </summary>
	public bool pupupValid = true;

	public string[] googlePlayProductIDs = new string[5];
	/// <summary>
	/// Static per-pack buy flag. Start sets all five, retrieveItemsOwned clears owned packs, and
	/// itemConsumedFinished sets them again.
	/// </summary>
	static public bool[] itemsCanBuy = new bool[5];

	// Use this for initialization
	public void Start()
	{
		// popup help
		if(PlayerPrefs.GetInt("Help Popups Displayed") == 0 || PlayerPrefs.GetInt("Help More Diamonds Displayed") == 0)
		{
			Pop_Help1.gameObject.SetActive(false);
			pupupValid = false;
		}


		isInternetOn = false;
		index_selected = 0;
		// Do the text side of things
		LocCtrl.i.LoadDB();
		Dediamants.text   = LocCtrl.i.db.GetMessage(32);
		Mon_Butin.text    = LocCtrl.i.db.GetMessage(63);
		Return.text       = LocCtrl.i.db.GetMessage(13);
		
		qian[0] = EuroObjectValue.label_PackDollars1.ToString() + " $";
		qian[1] = EuroObjectValue.label_PackDollars2.ToString() + " $";
		qian[2] = EuroObjectValue.label_PackDollars3.ToString() + " $";
		qian[3] = EuroObjectValue.label_PackDollars4.ToString() + " $";
		qian[4] = EuroObjectValue.label_PackDollars5.ToString() + " $";
		huodejiage[0] = 3500;
		huodejiage[1] = 18500;
		huodejiage[2] = 37500;
		huodejiage[3] = 82000;
		huodejiage[4] = 500000;
		googlePlayProductIDs[0] = "com.example.robbers.verysmalldiamondspack";
		googlePlayProductIDs[1] = "com.example.robbers.smalldiamondspack";
		googlePlayProductIDs[2] = "com.example.robbers.mediumdiamondspack";
		googlePlayProductIDs[3] = "com.example.robbers.bigdiamondspack";
		googlePlayProductIDs[4] = "com.example.robbers.ultrabigdiamondspack";

		// These overwrite the five IDs just set, so every ID lookup below matches the suffixed
		// IDs.
		googlePlayProductIDs[0] = "com.example.robbers.verysmalldiamondspack1";
		googlePlayProductIDs[1] = "com.example.robbers.smalldiamondspack1";
		googlePlayProductIDs[2] = "com.example.robbers.mediumdiamondspack1";
		googlePlayProductIDs[3] = "com.example.robbers.bigdiamondspack1";
		googlePlayProductIDs[4] = "com.example.robbers.ultrabigdiamondspack1";


		itemsCanBuy[0] = true;
		itemsCanBuy[1] = true;
		itemsCanBuy[2] = true;
		itemsCanBuy[3] = true;
		itemsCanBuy[4] = true;



		// Slot 1, which both turn methods fill with the outgoing pack, starts on pack 0's amount
		// and description.
		qiehuanjiage[1].text = TextFormattingTools.SpacingNumbers(huodejiage[0]);
		jiage.text = qian[0];
		for (int i = 0; i<5; i++)
		{
		// Pack 2, for example, reads message 427 for its description and 421 for its name.
		packDescriptions[i] = LocCtrl.i.db.GetMessage(425+i);
		packNames[i] = LocCtrl.i.db.GetMessage(419+i);		
		SpriteBy1[i].enabled = false;
		}
		SpriteBy1[index_selected].enabled =true;
		SpriteBy1[index_selected].enabled =false;
		
		qiehuanzi[1].text=packDescriptions[0];
		
		Text.text                = LocCtrl.i.db.GetMessage(81);
		
		LabelBuy.text = LocCtrl.i.db.GetMessage(46);
		LabelRestore.text = LocCtrl.i.db.GetMessage(503);
		LabelBuyGrey.text = LocCtrl.i.db.GetMessage(46);
		LabelRestoreGrey.text = LocCtrl.i.db.GetMessage(503);
		Tip_1.text = LocCtrl.i.db.GetMessage(17);
		Tip_2.text = LocCtrl.i.db.GetMessage(17);
		name1.text = packNames[index_selected];
		// The selected bead shows SpriteBy1 and hides SpriteY, which is the same pairing the
		// finish callbacks apply.
		SpriteBy1[0].enabled=true;
		SpriteY[0].enabled=false;

		// On the first pack only the right arrow animates, and the page label reads 1.
		arrowRightAnim.setAction(true);
		arrowLeftAnim.pauseAnimation();
		labelPageNum.GetComponent<UILabel>().text = "1";

		MainMenuAdsAndroid.initGoogleIAB();
		StartCoroutine("getItemsDetails");
	}

	// Update is called once per frame
	public void Update()
	{
		// A release while the help popup is closed lifts the popup gate that blocks swipes in
		// OnGUI.
		if(Input.GetMouseButtonUp(0))
		{
			if((!Pop_Help1.gameObject.activeSelf) && pupupValid)
				pupupValid = false;
		}

		if(isInternetOn)
		{
			if(PlayerPrefs.GetInt("TEST_PROUT") == 1)
			{
				SpriteRestoreGrey.enabled = false;
				SpriteRestoreGrey.GetComponent<BoxCollider>().enabled = false;
				SpriteRestore.enabled = true;
				SpriteRestore.GetComponent<BoxCollider>().enabled = true;
				LabelRestore.enabled = true;
				LabelRestoreGrey.enabled = false;
			}
			else
			{
				SpriteRestoreGrey.enabled = true;
				SpriteRestoreGrey.GetComponent<BoxCollider>().enabled = true;
				SpriteRestore.enabled = false;
				SpriteRestore.GetComponent<BoxCollider>().enabled = false;
				LabelRestore.enabled = false;
				LabelRestoreGrey.enabled = true;
			}

			// Whatever the branch above chose, these lines leave every restore sprite, collider
			// and label disabled while online.
			SpriteRestoreGrey.enabled = false;
			SpriteRestoreGrey.GetComponent<BoxCollider>().enabled = false;
			SpriteRestore.enabled = false;
			SpriteRestore.GetComponent<BoxCollider>().enabled = false;
			LabelRestore.enabled = false;
			LabelRestoreGrey.enabled = false;

			// The buy button or its grey twin follows the selected pack. For example, after
			// retrieveItemsOwned marks pack 2 owned, selecting pack 2 shows only the grey button
			// and its collider.
			SpriteBuy.enabled = itemsCanBuy[index_selected];
			SpriteBuy.GetComponent<BoxCollider>().enabled = itemsCanBuy[index_selected];
			SpriteBuyGrey.enabled = !itemsCanBuy[index_selected];
			SpriteBuyGrey.GetComponent<BoxCollider>().enabled = !itemsCanBuy[index_selected];
			LabelBuyGrey.enabled = !itemsCanBuy[index_selected];
			LabelBuy.enabled = itemsCanBuy[index_selected];
		}
		else
		{
			// Offline, only the grey buy button is shown. isInternetOn turns true only in
			// LoadDiamondsValuesForAMA.
			SpriteRestore.enabled = false;
			SpriteRestore.GetComponent<BoxCollider>().enabled = false;
			SpriteRestoreGrey.enabled = false;
			SpriteRestoreGrey.GetComponent<BoxCollider>().enabled = false;
			LabelRestore.enabled = false;
			LabelRestoreGrey.enabled = false;

			SpriteBuy.enabled = false;
			SpriteBuy.GetComponent<BoxCollider>().enabled = false;
			SpriteBuyGrey.enabled = true;
			SpriteBuyGrey.GetComponent<BoxCollider>().enabled = true;
			LabelBuy.enabled = false;
			LabelBuyGrey.enabled = true;
		}

		// Runs on the first frame after setTurnLeft resets jishuqi. It blocks input, slides the
		// bead groups, shrinks the old bead and fades out the name and price; the end of the
		// shrink tween calls onFinshedleft.
		if (playleft==true&&jishuqi==0)
		{
			isValid = false;
			move[1].animation.Play("L_TurnLeft");
			move[2].animation.Play("L_RightTurnLeft");
			Ts = TweenScale.Begin (ObjBy[lastIndex], 0.5f, new Vector3(22, 24, 1));
			Ta = TweenAlpha.Begin (ObjName, 0.5f, 0);
			Ta = TweenAlpha.Begin (Objjiage, 0.5f, 0);

			Ts.eventReceiver = this.gameObject;
			Ts.callWhenFinished = "onFinshedleft";

			// Arrows follow the target index. At 0 the left arrow is hidden, at 4 the right arrow
			// is hidden, and moving away from 4 brings the right arrow back.
			if(index_selected == 0)
			{
				showArrowLeft(false);
				arrowLeftAnim.pauseAnimation();
			}
			if(index_selected == 4)
			{
				showArrowRight(false);
				arrowRightAnim.pauseAnimation();
			}
			else
			{
				if(lastIndex == 4)
				{
					showArrowRight(true);
					arrowRightAnim.setAction(true);
				}
			}
			movePageNum();
			// Only arrows that stay visible are repositioned: index 0 moves the right one, index 4
			// the left one, and any other index moves both.
			switch(index_selected)
			{
			case 0:
				moveArrowRight();
				break;
			case 4:
				moveArrowLeft();
				break;
			default:
				moveArrowRight();
				moveArrowLeft();
				break;
			}
		}
		// Mirrors the left turn, using move[0] instead of move[2] and ending in onFinshedright.
		if (playright==true&&jishuqi==0)
		{
			isValid = false;
			move[1].animation.Play ("L_TurnRight");
			move[0].animation.Play ("L_LeftTurnRight");
			Ts = TweenScale.Begin (ObjBy[lastIndex], 0.5f, new Vector3(22, 24, 1));
			Ta = TweenAlpha.Begin (ObjName, 0.5f, 0);
			Ta = TweenAlpha.Begin(Objjiage, 0.5f, 0);
			Ts.eventReceiver = this.gameObject;
			Ts.callWhenFinished = "onFinshedright";

			if(index_selected == 0)
			{
				showArrowLeft(false);
				arrowLeftAnim.pauseAnimation();
			}
			if(index_selected == 4)
			{
				showArrowRight(false);
				arrowRightAnim.pauseAnimation();
			}
			else
			{
				if(lastIndex == 4)
				{
					showArrowRight(true);
					arrowRightAnim.setAction(true);
				}
			}
			movePageNum();
			switch(index_selected)
			{
			case 0:
				moveArrowRight();
				break;
			case 4:
				moveArrowLeft();
				break;
			default:
				moveArrowRight();
				moveArrowLeft();
				break;
			}
		}
		// Counting on from 0, the flags clear at 60, so a new swipe is read about 60 frames after
		// a turn starts.
		jishuqi=jishuqi+1;
		if (jishuqi==60)
		{
			playright=false;
			playleft=false;
		}
	}
	public void OnGUI()
	{
		// Swipes count only when no turn is finishing and the help popup gate is off.
		if(isValid && !pupupValid)
		{
			if (Event.current.type == EventType.mouseDown)
			{			
				if (playright==false && playleft==false) first = Event.current.mousePosition;
			}
			
			if (Event.current.type == EventType.mouseDrag)
			{
				if (playright==false && playleft==false)
				{
					second = Event.current.mousePosition;
					// A leftward drag sets -1 and a rightward drag sets 1; equal x keeps the
					// previous value.
					if (!(second.x>=first.x)) 
						direction = -1;
					
					if (!(second.x<=first.x)) 
						direction = 1;		
				}
			}
			
			if (Event.current.type == EventType.mouseUp)
			{
				if (playright==false && playleft==false)
				{
					second = Event.current.mousePosition;
					// Example: press at x 300, drag left and release at x 200. The travel of 100
					// exceeds 80 and direction is -1, so from lastIndex 1 the shop moves to pack
					// 2. A travel of 80 or less does nothing.
					if(direction!=0 && Mathf.Abs(second.x-first.x)>distanceOffset)
					{	
						if (direction == -1)
						{
							// The index stays within 0 to 4, because left swipes stop at 4 and
							// right swipes stop at 0.
							if(lastIndex < 4 && playright==false && playleft==false)
							{
								index_selected = lastIndex+1;
								setTurnLeft();
							}
						}
						if (direction == 1)
						{
							if(lastIndex > 0 && playright==false && playleft==false)
							{
								index_selected = lastIndex-1;	
								setTurnRight();
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Needs index_selected already set while lastIndex still holds the old pack. Slot 1 gets the
	/// outgoing pack's description and amount and slot 2 the incoming pack's; slot 0 is hidden.
	/// Resetting jishuqi lets Update start the animation on its next frame, and resetting direction
	/// forces a fresh drag for the next swipe.
	/// </summary>
	public void setTurnLeft()
	{
		playleft = true;
		qiehuantu[1].spriteName=SpritePeindre.spriteName;
		qiehuantu[2].spriteName=SpritePeindre.spriteName;

		qiehuantu[0].enabled=false;
		qiehuantu[2].enabled=true;
		
		qiehuanzi[1].text=packDescriptions[lastIndex];
		qiehuanzi[2].text=packDescriptions[index_selected];
		
		qiehuanzi[0].enabled=false;
		qiehuanzi[2].enabled=true;
		
		qiehuanjiage[1].text=TextFormattingTools.SpacingNumbers(huodejiage[lastIndex]);
		qiehuanjiage[2].text=TextFormattingTools.SpacingNumbers(huodejiage[index_selected]);

		qiehuanjiage[0].enabled=false;
		qiehuanjiage[2].enabled=true;
		
		jishuqi=0;
		direction =0;
	}
	/// <summary>
	/// Same as setTurnLeft, except slot 0 receives the incoming pack and slot 2 is hidden.
	/// </summary>
	public void setTurnRight()
	{
		playright = true;
		qiehuantu[1].spriteName=SpritePeindre.spriteName;
		qiehuantu[0].spriteName=SpritePeindre.spriteName;
		
		qiehuantu[2].enabled=false;
		qiehuantu[0].enabled=true;
		
		qiehuanzi[1].text=packDescriptions[lastIndex];
		qiehuanzi[0].text=packDescriptions[index_selected];
		
		qiehuanzi[2].enabled=false;
		qiehuanzi[0].enabled=true;
		
		qiehuanjiage[1].text=TextFormattingTools.SpacingNumbers(huodejiage[lastIndex]);
		qiehuanjiage[0].text=TextFormattingTools.SpacingNumbers(huodejiage[index_selected]);

		qiehuanjiage[2].enabled=false;
		qiehuanjiage[0].enabled=true;
		jishuqi = 0;
		direction =0;
	}
	/// <summary>
	/// Called by name when the old bead's shrink tween ends. The old bead switches to SpriteY, and
	/// the new bead snaps to 22x24 and grows to 38x37 over 0.5 s. The name and price switch and
	/// fade back in; only then does lastIndex catch up and swiping resume.
	/// </summary>
	public void onFinshedleft()
	{
		SpriteBy1[lastIndex].enabled=false;
		SpriteY[lastIndex].enabled=true;
		Ts = TweenScale.Begin (ObjBy[index_selected], 0, new Vector3(22, 24, 1));
		SpriteBy1[index_selected].enabled=true;
		SpriteY[index_selected].enabled=false;
		Ts = TweenScale.Begin (ObjBy[index_selected], 0.5f, new Vector3(38, 37, 1));
		name1.text=packNames[index_selected];
		jiage.text=qian[index_selected];
		Ta = TweenAlpha.Begin (ObjName, 0.5f, 1);
		Ta = TweenAlpha.Begin(Objjiage, 0.5f, 1);
		lastIndex = index_selected;
		isValid = true;
	}
	/// <summary>
	/// Same steps as onFinshedleft.
	/// </summary>
	public void onFinshedright()
	{
		SpriteBy1[lastIndex].enabled=false;
		SpriteY[lastIndex].enabled=true;
		Ts = TweenScale.Begin (ObjBy[index_selected], 0, new Vector3(22, 24, 1));
		SpriteBy1[index_selected].enabled=true;
		SpriteY[index_selected].enabled=false;
		Ts = TweenScale.Begin (ObjBy[index_selected], 0.5f, new Vector3(38, 37, 1));
		name1.text=packNames[index_selected];
		jiage.text=qian[index_selected];
		Ta = TweenAlpha.Begin (ObjName, 0.5f, 1);
		Ta = TweenAlpha.Begin(Objjiage, 0.5f, 1);
		lastIndex = index_selected;
		isValid = true;
	}
	/// <summary>
	/// Waits one second after Start before asking for item details.
	/// </summary>
	public IEnumerator getItemsDetails()
	{
		yield return new WaitForSeconds(1);
		MainMenuAdsAndroid.refreshItemsDetails();
	}

	#region for android
	/// <summary>
	/// Expects five segments, each shaped id:price and ending in '/', e.g.
	/// "a:0.99/b:1.99/c:2.99/d:4.99/e:9.99/"; segment a gives id a and price 0.99. A missing slash
	/// or colon makes Substring receive -1 and throw. Text after the fifth slash is ignored, and
	/// unknown ids leave their default price.
	/// </summary>
	public void LoadDiamondsValuesForAMA(string itemString)
	{
		Debug.Log ("LoadDiamondsValuesForAMA->"+itemString+"<-");
		string temp = itemString;
		string[] three_str = new string[5];
		string[] usefullpart = new string[5];
		for (int i=0;i<three_str.Length;i++)
		{
			three_str[i] = temp.Substring (0,temp.IndexOf("/"));

			temp = temp.Substring(temp.IndexOf("/")+1);
			usefullpart[i] = three_str[i].Substring(three_str[i].IndexOf(":")+1);
			three_str[i] = three_str[i].Substring(0,three_str[i].IndexOf(":"));
		}
		for (int i=0;i<three_str.Length;i++)
		{
			for(int j=0;j<googlePlayProductIDs.Length;j++)
			{
				if(three_str[i].Equals(googlePlayProductIDs[j]))
				{
					qian[j] = usefullpart[i];
					break;
				}
			}
		}
		// Marking the shop online is what lets Update enable the buy controls.
		isInternetOn = true;
		jiage.text = qian[index_selected];
	}

	/// <summary>
	/// Adds the pack's diamond amount to the saved total; the ID at index 2, for example, adds
	/// 37500. An ID that matches nothing falls back to index 0 and adds 3500.
	/// </summary>
	public void addDiamondsForPlayer(string productId)
	{
		Debug.Log ("addDiamondsForPlayer->"+productId+"<-");
		int index = 0;
		for(int i=0;i<googlePlayProductIDs.Length;i++)
		{
			if(productId.Equals(googlePlayProductIDs[i]))
			{
				index = i;
				break;
			}
		}
		PlayerPrefs.SetInt("Number Of Diams", PlayerPrefs.GetInt("Number Of Diams") + huodejiage[index]);
	}

	public void retrieveItemsOwned(string itemString)
	{
		Debug.Log ("RetrieveItemsOwned->"+itemString+"<-");
		// Each segment equal to a known ID marks that pack unbuyable; empty or unknown segments
		// are skipped.
		string[] three_str = itemString.Split ('/');

		for (int i=0;i<three_str.Length;i++)
		{
			for(int j=0;j<googlePlayProductIDs.Length;j++)
			{
				if(three_str[i].Equals(googlePlayProductIDs[j]))
				{
					itemsCanBuy[j] = false;

					break;
				}
			}
		}
	}

	/// <summary>
	/// Makes the matching pack buyable again; an unmatched SKU changes nothing.
	/// </summary>
	public void itemConsumedFinished(string itemSku)
	{
		for(int j=0;j<googlePlayProductIDs.Length;j++)
		{
			if(itemSku.Equals(googlePlayProductIDs[j]))
			{
				itemsCanBuy[j] = true;
				break;
			}
		}

	}
	#endregion

	/// <summary>
	/// Fades the page label out over 0.25 s, half of duration_circlePoint. updateLabelPageNumAlpha
	/// then moves it under the selected bead, writes the 1-based number (e.g. "3" for index 2) and
	/// fades it back in over 0.25 s.
	/// </summary>
	public void movePageNum()
	{
		TweenAlpha tw3 = TweenAlpha.Begin(labelPageNum,duration_circlePoint/2,0);
		tw3.eventReceiver = this.gameObject;
		tw3.callWhenFinished = "updateLabelPageNumAlpha";
	}
	public void updateLabelPageNumAlpha()
	{
		GameObject point = ObjBy[index_selected];
		labelPageNum.transform.position = new Vector3(point.transform.position.x,labelPageNum.transform.position.y,labelPageNum.transform.position.z);
		labelPageNum.GetComponent<UILabel>().text = string.Empty+(index_selected+1);
		TweenAlpha.Begin(labelPageNum,duration_circlePoint/2,1);
	}
	public void moveArrowRight()
	{
		updateArrowRightAlpha();
	}
	/// <summary>
	/// Pauses the right arrow, places it 0.139573 world units right of the selected bead at z 0,
	/// then restarts its animation.
	/// </summary>
	public void updateArrowRightAlpha()
	{
		arrowRightAnim.pauseAnimation();
		GameObject point = ObjBy[index_selected];
		arrowRight.transform.position = new Vector3(point.transform.position.x+0.139573f,point.transform.position.y,0);
		callRightAnim();
	}
	public void callRightAnim()
	{
		arrowRightAnim.setAction(true);
	}
	public void moveArrowLeft()
	{
		updateArrowLeftAlpha();
	}
	/// <summary>
	/// Same as the right arrow, placed 0.139573 units to the left.
	/// </summary>
	public void updateArrowLeftAlpha()
	{
		arrowLeftAnim.pauseAnimation();
		GameObject point = ObjBy[index_selected];
		arrowLeft.transform.position = new Vector3(point.transform.position.x-0.139573f,point.transform.position.y,0);
		callLeftAnim();
	}
	public void callLeftAnim()
	{
		arrowLeftAnim.setAction(true);
	}
	/// <summary>
	/// The left arrow is hidden by alpha and stays active, whereas the right arrow is deactivated
	/// outright.
	/// </summary>
	public void showArrowLeft(bool show)
	{
		UISprite arrowL = arrowLeft.GetComponent("UISprite") as UISprite;
		if(show)
			arrowL.alpha = 1;
		else
			arrowL.alpha = 0;
	}
	public void showArrowRight(bool show)
	{
		if(show)
			arrowRight.gameObject.SetActive(true);
		else
			arrowRight.gameObject.SetActive(false);
	}
	public void setValid(int direction)
	{
	}
	public void setLastIndex(int index)
	{
		lastIndex = index;
	}
}
