/*
 * Drives a swipeable carousel of 15 bonus slots. Horizontal drags caught in OnGUI change
 * index_selected and set valid to the swipe direction, and the next Update consumes valid to swap
 * the two content panels, fade the name, price and page labels, move the arrows and show or hide a
 * sale banner. Each transition chains tween callbacks: the old dot shrinks, turnLeftZoomOut or
 * turnRightZoomIn swaps sprites, the new dot grows, and updateIsValid ends the chain. isValid
 * stays false until then, so further swipes are ignored. Every frame Update also rebuilds the buy
 * buttons from the unlock flag, the price and the stored diamond count.
 */
using UnityEngine;

[System.Serializable]
public class BounsLocal : MonoBehaviour
	{	
	public LocalizationDBLoader lDB;
	
	public UILabel labelMon_Butin;
	public UILabel labelBouns;
	public GameObject labelPrice;
	/// <summary>
	/// Regular price per slot, filled in Start from whichever value handler
	/// Config.isFreemiumVersion selects; the main price label always shows this value, while sale
	/// prices go to LabelPrice_SP.
	/// </summary>
	private int[] BounsPrice = new int[15];
	public UILabel labelTipsLeft;
	public UILabel labelTipsRight;
	public UILabel labelLesBouns;
	public UILabel labelDeblo;
	public UILabel labelAcquis;
	public UILabel labelBackToMenu;
	public UILabel labelPromo;
	
	public GameObject Content_Current;
	public GameObject Content_Right;
	public UISprite ImgCurrent;
	public UISprite ImgRight;
	public UILabel DescriptionCurrent;
	public UILabel DescriptionRight;
	
	private Vector2 first;
	private Vector2 second;
	/// <summary>
	/// Sign of the latest drag: -1 when the pointer moved left, 1 when it moved right; reset to 0
	/// on each MouseUp.
	/// </summary>
	private int direction = 0;
	private float offset = 0;
	/// <summary>
	/// Minimum horizontal travel in GUI pixels for a release to count as a swipe; a travel of
	/// exactly 80 or less leaves the selection unchanged.
	/// </summary>
	private int distanceOffset = 80;
	/// <summary>
	/// Pending transition set by OnGUI or setValid: 1 after stepping back to a lower slot, -1 after
	/// stepping forward, 0 when idle; Update handles it once and clears it.
	/// </summary>
	private int valid = 0;
	public int index_selected = 0;
	/// <summary>
	/// Slot shown before the latest step; static, so it is shared across instances. The tween
	/// callbacks read it to shrink the old dot and fade the old name.
	/// </summary>
	[System.NonSerialized]
	public static int lastIndex; 
	
	public GameObject AchYes;
	public GameObject AchNo;
	public GameObject	AchNo_noshadow;
	
	public string langue="en";
	public BoxCollider	collide;
	
	/// <summary>
	/// One name label per slot, localized in Start from consecutive message ids.
	/// </summary>
	public GameObject[] labelName = new GameObject[15];
	
	// for change objects graph and description
	private string[] atlasStr;
	private string[] DescriptionStr;
	/// <summary>
	/// PlayerPrefs key per slot; a stored 0, which GetInt also returns for an absent key, means the
	/// bonus is still locked.
	/// </summary>
	public string[] LockedKeyStr;
	// Atlas
	public UIAtlas Skin;
	public UIAtlas MessageBox;
	
	// current
	public int id = 0;
	/// <summary>
	/// Page dots, one per slot; their sprite names carry the locked or unlocked color, which the
	/// turn callbacks read to pick the matching large or small sprite.
	/// </summary>
	public GameObject[] objects;
	
	// It is the animation of scale to show current circle point
	private TweenScale ts;
	private float duration_circlePoint = 0.65f;
	/// <summary>
	/// Scales the old dot shrinks to and the new dot grows to during a transition.
	/// </summary>
	private Vector3 vector_Small = new Vector3(21,19,0);
	private Vector3 vector_Big = new Vector3(38,37,0);
	private Color grayColor = new Color(0.2901961f,0.28627452f,0.2784314f,1);
	private Color redColor = new Color(0.46666667f,0.15294118f,0.16470589f,1);
	
	/// <summary>
	/// Bonus per slot; the order must match atlasStr, LockedKeyStr and the name ids, since all are
	/// read with the same index.
	/// </summary>
	public BONUS[] myBONUS = new BONUS[15];
	
	/// <summary>
	/// While true, OnGUI ignores swipes; Update clears it on a mouse release once the help popup is
	/// inactive.
	/// </summary>
	public bool pupupValid=true;
	
	/// <summary>
	/// False from the start of a transition until updateIsValid runs at the end of the tween chain;
	/// OnGUI reads swipes only while it is true.
	/// </summary>
	public bool isValid = true;
	
	public GameObject Pop_Help1;
	
	public GameObject Object_Sale;
	public GameObject arrowLeft;
	public GameObject arrowRight;
	public ArrowRightAnim arrowRightAnim;
	public ArrowLeftAnim arrowLeftAnim;
	public GameObject labelPageNum;
	
	/// <summary>
	/// Starting position of the sale banner, captured in Start so removePromo can put it back
	/// before hiding it and the next slide-in starts from the same place.
	/// </summary>
	public Vector3 sale_position;
	
	/// <summary>
	/// Time.time when the BuyButNoPromoItem flag was last set to 1; Update clears the flag once
	/// more than 120 seconds have passed since then.
	/// </summary>
	[System.NonSerialized]
	public static float judgeTime;
	
	public virtual void Start(){	
		// When either help flag is still 0, the help popup is hidden and swiping is enabled at
		// once.
		if(PlayerPrefs.GetInt("Help Popups Displayed") == 0 || PlayerPrefs.GetInt("Help Bonus Displayed") == 0)
		{
			Pop_Help1.gameObject.SetActive(false);
			pupupValid = false;
		}
		
		sale_position = new Vector3(Object_Sale.transform.position.x,Object_Sale.transform.position.y,Object_Sale.transform.position.z);
		
		// Resets the swipe state so the carousel starts idle on slot 0.
		direction = 0;
		offset = 0;
		distanceOffset = 80;
		valid = 0;
		
		index_selected = 0;
		// The localization database must be loaded before any GetMessage call below.
		LocCtrl.i.LoadDB();	
		labelPromo.text = LocCtrl.i.db.GetMessage(16);
		labelMon_Butin.text = LocCtrl.i.db.GetMessage(63);
		labelBouns.text = LocCtrl.i.db.GetMessage(26);
		labelBackToMenu.text = LocCtrl.i.db.GetMessage(13);
		labelTipsLeft.text = LocCtrl.i.db.GetMessage(17);
		labelTipsRight.text = LocCtrl.i.db.GetMessage(17);
		labelLesBouns.text = LocCtrl.i.db.GetMessage(78);
		labelDeblo.text = LocCtrl.i.db.GetMessage(48);
		labelAcquis.text = LocCtrl.i.db.GetMessage(51);
		
		labelDeblo.enabled = false;
		labelAcquis.enabled = false;
		
		// Bonus names' localization
		int textStartPoint = 327;
		for(int i = 0; i < 15; i++)
		{
			UILabel lb = labelName[i].GetComponent("UILabel") as UILabel;
			lb.text = LocCtrl.i.db.GetMessage(textStartPoint++);
		}
		
		// Initialize the price
		myBONUS[0] = BONUS.oil_1;
		myBONUS[1] = BONUS.oil_2;
		myBONUS[2] = BONUS.oil_3;
		myBONUS[3] = BONUS.M4;
		myBONUS[4] = BONUS.M5;
		myBONUS[5] = BONUS.M6;
		myBONUS[6] = BONUS.brouillage_1;
		myBONUS[7] = BONUS.brouillage_2;
		myBONUS[8] = BONUS.brouillage_3;
		myBONUS[9] = BONUS.energy_1;
		myBONUS[10] = BONUS.energy_2;
		myBONUS[11] = BONUS.energy_3;
		myBONUS[12] = BONUS.M7;
		myBONUS[13] = BONUS.M8;
		myBONUS[14] = BONUS.M9;
	
		for(int i = 0; i < 15; i++)
		{
			if(Config.isFreemiumVersion)
				BounsPrice[i] = ItemsValueHandler.getBonusPrice(myBONUS[i]);
			else
				BounsPrice[i] = ItemsValueHandlerPremium.getBonusPrice(myBONUS[i]);
		}
		
		// Initialize the content and description
		atlasStr = new string[15];
		DescriptionStr = new string[15];
		LockedKeyStr = new string[15];
	
		atlasStr[0] = "oil_1";
		atlasStr[1] = "oil_2";
		atlasStr[2] = "oil_3";
		atlasStr[3] = "M4";
		atlasStr[4] = "M5";
		atlasStr[5] = "M6";
		atlasStr[6] = "brouillage_1";
		atlasStr[7] = "brouillage_2";
		atlasStr[8] = "brouillage_3";
		atlasStr[9] = "accelerate_1";
		atlasStr[10] = "accelerate_2";
		atlasStr[11] = "accelerate_3";
		atlasStr[12] = "M7";
		atlasStr[13] = "M8";
		atlasStr[14] = "M9";
		
		LockedKeyStr[0] = "Bonus Oil 1 Unlocked";
		LockedKeyStr[1] = "Bonus Oil 2 Unlocked";
		LockedKeyStr[2] = "Bonus Oil 3 Unlocked";
		LockedKeyStr[3] = "Bonus Vaccum 1 Unlocked";
		LockedKeyStr[4] = "Bonus Vaccum 2 Unlocked";
		LockedKeyStr[5] = "Bonus Vaccum 3 Unlocked";
		LockedKeyStr[6] = "Bonus Elec 1 Unlocked";
		LockedKeyStr[7] = "Bonus Elec 2 Unlocked";
		LockedKeyStr[8] = "Bonus Elec 3 Unlocked";
		LockedKeyStr[9] = "Bonus Energy 1 Unlocked";
		LockedKeyStr[10] = "Bonus Energy 2 Unlocked";
		LockedKeyStr[11] = "Bonus Energy 3 Unlocked";
		LockedKeyStr[12] = "Bonus Score 1 Unlocked";
		LockedKeyStr[13] = "Bonus Score 2 Unlocked";
		LockedKeyStr[14] = "Bonus Score 3 Unlocked";		
		for(int i = 0; i < 15; i ++)
		{
			// Slots 0 to 2 share message 342; the others use 340 + i, so slot 3 gets 343 and slot
			// 14 gets 354.
			if(i <= 2)
				DescriptionStr[i] = LocCtrl.i.db.GetMessage(342);
			else 
				DescriptionStr[i] = LocCtrl.i.db.GetMessage(340 + i);
		}
		
		// The carousel opens on slot 0 with only the right arrow animating, because there is no
		// slot to the left.
		lastIndex = index_selected;
		arrowRightAnim.setAction(true);
		arrowLeftAnim.pauseAnimation();
		
		(labelPageNum.GetComponent(typeof(UILabel)) as UILabel).text = "1";
		DescriptionCurrent.text = DescriptionStr[0];
		// price update
		UILabel lb2 = labelPrice.GetComponent("UILabel") as UILabel;
		lb2.text = TextFormattingTools.SpacingNumbers(BounsPrice[index_selected]);
		
		// Change different objects' sprite
		for(int i = 0; i < 15; i++)
		{
			UISprite sp = objects[i].GetComponent("UISprite") as UISprite;
			if(i == 0)
			{
				if(PlayerPrefs.GetInt(LockedKeyStr[i]) == 0)
				{
					sp.spriteName = "Circle_Large_Gray";
					sp.transform.localScale = new Vector3(38,37,1);
				}
				else
				{
					sp.spriteName = "Circle_Large_Yellow";
					sp.transform.localScale = new Vector3(38,37,1);
				}	
			}
			else{
				if(PlayerPrefs.GetInt(LockedKeyStr[i]) == 0)
					sp.spriteName = "Circle_Small_Gray";
				else
				{
					sp.spriteName = "Circle_Small_Yellow";
					sp.transform.localScale = new Vector3(22,24,1);
				}	
			}
		}
		
		// The sale banner is considered only for a locked bonus. It slides to x = 0 over 1.2 s,
		// and promoAnimation runs when it arrives.
		if(PlayerPrefs.GetInt(LockedKeyStr[index_selected]) == 0)
		{
			bool isOnSale;
			if(Config.isFreemiumVersion) 
				isOnSale = ItemsValueHandler.isBonusOnSale(myBONUS[index_selected]);
			else
				isOnSale = ItemsValueHandlerPremium.isBonusOnSale(myBONUS[index_selected]);
			
			if(isOnSale)
			{
				
				Object_Sale.gameObject.SetActive(true);
				GameObject priceOfSale = GameObject.Find("LabelPrice_SP");
				UILabel lab_price = priceOfSale.GetComponent("UILabel") as UILabel;
				if(Config.isFreemiumVersion)
					lab_price.text = TextFormattingTools.SpacingNumbers(ItemsValueHandler.getBonusSale(myBONUS[index_selected]));
				else
					lab_price.text = TextFormattingTools.SpacingNumbers(ItemsValueHandlerPremium.getBonusSale(myBONUS[index_selected]));
				
				iTween.MoveTo(Object_Sale,iTween.Hash("x",0.0f,"time",1.2f,"oncomplete","promoAnimation","oncompletetarget",gameObject,"easetype","linear","name","showSale"));
				
				// Only a sale shown while the flag is 0 records judgeTime, so later sales do not
				// restart the 120-second window.
				if(PlayerPrefs.GetInt("BuyButNoPromoItem") == 0)
				{
					judgeTime = Time.time;
					PlayerPrefs.SetInt("BuyButNoPromoItem",1);
				}
			}
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Releasing the mouse with the help popup closed turns on swipe handling in OnGUI.
		if(Input.GetMouseButtonUp(0) && !Pop_Help1.gameObject.activeSelf && pupupValid)
		{
			pupupValid = false;
		}
		
		// This part runs for both directions. The labels fade out and their callbacks swap in the
		// new text, the arrows and page number move, and the sale banner is refreshed for the new
		// slot.
		if(valid != 0)
		{
			// the new circle point alpha
			UILabel lbName = labelName[index_selected].GetComponent("UILabel") as UILabel;
			lbName.enabled = true;
			
			// last circle point alpha
			TweenAlpha last = TweenAlpha.Begin(labelName[lastIndex],duration_circlePoint,0);
			last.eventReceiver = gameObject;
			last.callWhenFinished = "updateNameAlpha";
			
			TweenAlpha price = TweenAlpha.Begin(labelPrice, duration_circlePoint, 0);
			price.eventReceiver = gameObject;
			price.callWhenFinished = "updatePriceAlpha";
			
			// Set arrow's action
			if(index_selected == 0){
				showArrowLeft(false);
				arrowLeftAnim.pauseAnimation();
			}
			if(index_selected == 14){
				showArrowRight(false);
				arrowRightAnim.pauseAnimation();
			}
			else if(lastIndex == 14)
			{
				showArrowRight(true);
				arrowRightAnim.setAction(true);
			}
			
			movePageNum();
			
			// End slots move only the arrow that remains useful; for example, reaching slot 14
			// repositions only the left arrow.
			switch (index_selected)
			{
			case 0:
				moveArrowRight();
				break;
				
			case 14:
				moveArrowLeft();
				break;
			default:
				moveArrowRight();
				moveArrowLeft();
				break;
			}
			
			// reanimation of title
			if(PlayerPrefs.GetInt(LockedKeyStr[index_selected]) == 0)
			{
				bool showHolder;
				if(Config.isFreemiumVersion) 
					showHolder = ItemsValueHandler.isBonusOnSale(myBONUS[index_selected]);
				else
					showHolder = ItemsValueHandlerPremium.isBonusOnSale(myBONUS[index_selected]);
				
				if(showHolder)
				{
					Object_Sale.gameObject.SetActive(true);
					GameObject priceOfSale = GameObject.Find("LabelPrice_SP");
					UILabel lab_price = priceOfSale.GetComponent("UILabel") as UILabel;
					if(Config.isFreemiumVersion)
						lab_price.text = TextFormattingTools.SpacingNumbers(ItemsValueHandler.getBonusSale(myBONUS[index_selected]));
					else
						lab_price.text = TextFormattingTools.SpacingNumbers(ItemsValueHandlerPremium.getBonusSale(myBONUS[index_selected]));
					iTween.MoveTo(Object_Sale,iTween.Hash("x",0.0f,"time",1.2f,"oncomplete","promoAnimation","oncompletetarget",gameObject,"easetype","linear","name","showSale"));
					
					if(PlayerPrefs.GetInt("BuyButNoPromoItem") == 0)
					{
						judgeTime = Time.time;
						PlayerPrefs.SetInt("BuyButNoPromoItem",1);
					}
				}
				else
				{
					removePromo();
				}
			}
			else
				removePromo();
		}
		
		// Stepping back (valid 1): the panels play the left-to-middle and middle-to-right clips,
		// and the dot chain continues in turnLeftZoomOut.
		if((valid == 1) && (index_selected >= 0))
		{
			// is valid  busy
			isValid = false;
			
			// local change content and description
			if((index_selected % 2) == 1)
			{
				DescriptionCurrent.text = DescriptionStr[index_selected];
				DescriptionRight.text = DescriptionStr[lastIndex];
				// Slots 3 to 5 and 12 to 14 use the MessageBox atlas and the rest use Skin; for
				// example, slot 4 uses MessageBox and slot 9 uses Skin.
				if((index_selected > 2 && index_selected < 6) || index_selected > 11)
					ImgCurrent.atlas = MessageBox;
				else 
					ImgCurrent.atlas = Skin;
				ImgCurrent.spriteName = atlasStr[index_selected];
				
				if((lastIndex > 2 && lastIndex < 6) || lastIndex > 11)
					ImgRight.atlas = MessageBox;
				else 
					ImgRight.atlas = Skin;
				ImgRight.spriteName = atlasStr[lastIndex];
				
				Content_Right.animation.Play("ContentMtoR");
				Content_Current.animation.Play("ContentLtoM");


			}
			else
			{
				DescriptionRight.text = DescriptionStr[index_selected];
				DescriptionCurrent.text = DescriptionStr[lastIndex];
				if((index_selected > 2 && index_selected < 6) || index_selected > 11)
					ImgRight.atlas = MessageBox;
				else
					ImgRight.atlas = Skin;
				ImgRight.spriteName = atlasStr[index_selected];
				
				if((lastIndex > 2 && lastIndex < 6) || lastIndex > 11)
					ImgCurrent.atlas = MessageBox;
				else
					ImgCurrent.atlas = Skin;
				ImgCurrent.spriteName = atlasStr[lastIndex];
				
				Content_Right.animation.Play("ContentLtoM");
				Content_Current.animation.Play("ContentMtoR");
			}
			// reset valid
			valid = 0;
			
			// in order to change the point and the sprite
			ts = TweenScale.Begin(objects[lastIndex],duration_circlePoint,vector_Small);
			ts.eventReceiver = gameObject;
			ts.callWhenFinished = "turnLeftZoomOut";

		}
		else if ((valid == -1) && (index_selected <= 14))
		{
			// is valid  busy
			isValid = false;
			
			// local change content and description
			if((index_selected % 2) == 1)
			{
				DescriptionCurrent.text = DescriptionStr[index_selected];
				DescriptionRight.text = DescriptionStr[lastIndex];
				if((index_selected > 2 && index_selected < 6) || index_selected > 11)
					ImgCurrent.atlas = MessageBox;
				else
					ImgCurrent.atlas = Skin;
				ImgCurrent.spriteName = atlasStr[index_selected];
				
				if((lastIndex > 2 && lastIndex < 6) || lastIndex > 11)
					ImgRight.atlas = MessageBox;
				else
					ImgRight.atlas = Skin;
				ImgRight.spriteName = atlasStr[lastIndex];
				
				
				
				
				Content_Current.animation.Play("ContentRtoM");
				Content_Right.animation.Play("ContentMtoL");
			}
			else
			{
				DescriptionRight.text = DescriptionStr[index_selected];
				DescriptionCurrent.text = DescriptionStr[lastIndex];
				if((index_selected > 2 && index_selected < 6) || index_selected > 11)
					ImgRight.atlas = MessageBox;
				else
					ImgRight.atlas = Skin;
				ImgRight.spriteName = atlasStr[index_selected];
				
				if((lastIndex > 2 && lastIndex < 6) || lastIndex > 11)
					ImgCurrent.atlas = MessageBox;
				else
					ImgCurrent.atlas = Skin;
				ImgCurrent.spriteName = atlasStr[lastIndex];
				
				
				Content_Current.animation.Play("ContentMtoL");
				Content_Right.animation.Play("ContentRtoM");
			}
			// reset valid
			valid = 0;
			
			// local change graph use delay time
			ts = TweenScale.Begin(objects[lastIndex],duration_circlePoint,vector_Small);
			ts.eventReceiver = gameObject;
			ts.callWhenFinished = "turnRightZoomIn";
		}
		
		// UnLock? button change		
		if(PlayerPrefs.GetInt(LockedKeyStr[index_selected]) == 0)
		{
			int price;
			if(Config.isFreemiumVersion)
				price = ItemsValueHandler.isBonusOnSale(myBONUS[index_selected]) ? ItemsValueHandler.getBonusSale(myBONUS[index_selected]) : ItemsValueHandler.getBonusPrice(myBONUS[index_selected]);
			else
				price = ItemsValueHandlerPremium.isBonusOnSale(myBONUS[index_selected]) ? ItemsValueHandlerPremium.getBonusSale(myBONUS[index_selected]) : ItemsValueHandlerPremium.getBonusPrice(myBONUS[index_selected]);
			
			if(PlayerPrefs.GetInt("Number Of Diams")>=price)
			{
				// 可以购买
				labelAcquis.enabled = false;
				labelDeblo.enabled = true;
				labelDeblo.color = redColor;
				// 有边框的
				AchYes.GetComponent<UISprite>().enabled = false;
				AchYes.GetComponent<BoxCollider>().enabled = false;
				// 红色的
				AchNo.GetComponent<UISprite>().enabled = true;
				AchNo.GetComponent<BoxCollider>().enabled = true;
				// 无边框的
				AchNo_noshadow.GetComponent<UISprite>().enabled = false;
				AchNo_noshadow.GetComponent<BoxCollider>().enabled = false;
				
			}
			else
			{
				// 购买不了
				labelAcquis.enabled = false;
				labelDeblo.enabled = true;
				labelDeblo.color = grayColor;
				// 有边框的
				AchYes.GetComponent<UISprite>().enabled = true;
				AchYes.GetComponent<BoxCollider>().enabled = true;
				// 红色的
				AchNo.GetComponent<UISprite>().enabled = false;
				AchNo.GetComponent<BoxCollider>().enabled = false;
				// 无边框的
				AchNo_noshadow.GetComponent<UISprite>().enabled = false;
				AchNo_noshadow.GetComponent<BoxCollider>().enabled = false;
			}
		}
		else
		{
			// An unlocked bonus shows labelAcquis, and AchNo_noshadow is the only button left
			// active.
			labelAcquis.enabled = true;
			labelDeblo.enabled = false;
			
			// 有边框的
			AchYes.GetComponent<UISprite>().enabled = false;
			AchYes.GetComponent<BoxCollider>().enabled = false;
			// 红色的
			AchNo.GetComponent<UISprite>().enabled = false;
			AchNo.GetComponent<BoxCollider>().enabled = false;
			// 无边框的
			AchNo_noshadow.GetComponent<UISprite>().enabled = true;
			AchNo_noshadow.GetComponent<BoxCollider>().enabled = true;
		}
		
		// Once 120 seconds have passed since judgeTime, the flag is cleared, so the next sale
		// shown starts a new window.
		if(PlayerPrefs.GetInt("BuyButNoPromoItem") == 1)
		{
			if((Time.time - judgeTime) > 120)
				PlayerPrefs.SetInt("BuyButNoPromoItem",0);
		}
	}
	
	/// <summary>
	/// Pauses the title animation, returns the banner to its saved start position and hides it.
	/// </summary>
	public virtual void removePromo()
	{
		promoPauseAnimation();
		
		Object_Sale.transform.position = sale_position;
		
		Object_Sale.gameObject.SetActive(false);
	}
		
	/// <summary>
	/// Swipe detection with IMGUI events, active only when no transition runs and the help popup no
	/// longer blocks input. MouseDown stores the start point, MouseDrag records the last direction
	/// moved, and MouseUp compares the total horizontal travel with distanceOffset. For example,
	/// pressing at x 300 and releasing at x 150 after a leftward drag gives an offset of -150 and a
	/// direction of -1, so index_selected rises by one unless it is already 14.
	/// </summary>
	public void OnGUI()
	{
		if(isValid && !pupupValid)
		{
			if(Event.current.type == EventType.MouseDown)
				first = Event.current.mousePosition;
			
			if(Event.current.type == EventType.MouseDrag)
			{
				second = Event.current.mousePosition;
				if(second.x < first.x)
					direction = -1;
				if(second.x > first.x)
					direction = 1;
			}
			
			if(Event.current.type == EventType.MouseUp)
			{
				second = Event.current.mousePosition;
				offset = second.x - first.x;
				
				
				if(direction != 0)
				{
					if(Mathf.Abs(offset) > distanceOffset)
					{
						// lastIndex is updated even when an end slot refuses the step, but valid
						// stays 0, so Update starts no transition.
						lastIndex = index_selected;
						if(direction == 1){
							if(index_selected > 0){
								index_selected --;
								valid = direction;
							}
						}
						else if(direction == -1)
						{
							if(index_selected < 14){
								index_selected ++;
								valid = direction;
							}
						}
					}
				}
					
				// Because direction is reset, a click without a drag never counts as a swipe.
				first = second;
				direction = 0;
			}
		}	
	}
	
	/// <summary>
	/// Runs after the old dot has shrunk. It turns the old dot's large sprite into the small one of
	/// the same color and the new dot's small sprite into a large one; anything that is not gray
	/// becomes yellow. It then grows the new dot, and updateIsValid re-enables swiping when that
	/// tween ends.
	/// </summary>
	public virtual void turnRightZoomIn()
	{
		GameObject lastPoint = objects[lastIndex];
		UISprite smallCircle = lastPoint.GetComponent("UISprite") as UISprite;
		
		// CircleSmall change
		if(smallCircle.spriteName.Equals("Circle_Large_Gray"))	
			smallCircle.spriteName = "Circle_Small_Gray";
		else
			smallCircle.spriteName = "Circle_Small_Yellow";
		PointLocalScale(smallCircle);
		
		// new circle point
		GameObject newPoint = objects[index_selected];
		UISprite bigCircle = newPoint.GetComponent("UISprite") as UISprite;
		
		// CircleBig change
		if(bigCircle.spriteName.Equals("Circle_Small_Gray"))	
			bigCircle.spriteName = "Circle_Large_Gray";
		else
			bigCircle.spriteName = "Circle_Large_Yellow";
		PointLocalScale(bigCircle);
		
		ts = TweenScale.Begin(newPoint,duration_circlePoint,vector_Big);
		ts.eventReceiver = gameObject;
		ts.callWhenFinished = "updateIsValid";
	}

	/// <summary>
	/// Same steps as turnRightZoomIn, used as the callback for the other swipe direction.
	/// </summary>
	public virtual void turnLeftZoomOut()
	{
		GameObject lastPoint = objects[lastIndex];
		UISprite smallCircle = lastPoint.GetComponent("UISprite") as UISprite;
		
		// CircleSmall change
		if(smallCircle.spriteName.Equals("Circle_Large_Gray"))	
			smallCircle.spriteName = "Circle_Small_Gray";
		else
			smallCircle.spriteName = "Circle_Small_Yellow";
		PointLocalScale(smallCircle);
		
		// new circle point
		GameObject newPoint = objects[index_selected];
		UISprite bigCircle = newPoint.GetComponent("UISprite") as UISprite;
		
		// CircleBig change
		if(bigCircle.spriteName.Equals("Circle_Small_Gray"))	
			bigCircle.spriteName = "Circle_Large_Gray";
		else
			bigCircle.spriteName = "Circle_Large_Yellow";
		PointLocalScale(bigCircle);
		
		ts = TweenScale.Begin(newPoint,duration_circlePoint,vector_Big);
		ts.eventReceiver = gameObject;
		ts.callWhenFinished = "updateIsValid";
	}
	
	public virtual void updateNameAlpha()
	{
		TweenAlpha.Begin(labelName[index_selected],duration_circlePoint,1);
	}
	
	public virtual void updatePriceAlpha()
	{
		UILabel lb2 = labelPrice.GetComponent("UILabel") as UILabel;
		lb2.text = TextFormattingTools.SpacingNumbers(BounsPrice[index_selected]);
		TweenAlpha.Begin(labelPrice, duration_circlePoint, 1);
		
	}
	
	/// <summary>
	/// Only small sprites get a fixed scale here; large sprites are sized by the vector_Big tween
	/// that follows.
	/// </summary>
	public virtual void PointLocalScale(UISprite obj)
	{
		if(obj.spriteName.Equals("Circle_Small_Gray"))
			obj.transform.localScale = new Vector3(21,19,1);
		if(obj.spriteName.Equals("Circle_Small_Yellow"))
			obj.transform.localScale = new Vector3(22,24,1);
	}
	
	public virtual void updateIsValid()
	{
		isValid = true;
	} 
	
	/// <summary>
	/// Fades the page number out. updateLabelPageNumAlpha then moves it to the new dot's x, shows
	/// index_selected + 1 (slot 0 shows 1) and fades it back in.
	/// </summary>
	public virtual void movePageNum()
	{
		TweenAlpha pg = TweenAlpha.Begin(labelPageNum, duration_circlePoint, 0);
		pg.eventReceiver = gameObject;
		pg.callWhenFinished = "updateLabelPageNumAlpha";
	}
	
	public virtual void updateLabelPageNumAlpha()
	{
		GameObject go = objects[index_selected];
		labelPageNum.transform.position = new Vector3(go.transform.position.x,labelPageNum.transform.position.y,labelPageNum.transform.position.z);
		(labelPageNum.GetComponent(typeof(UILabel)) as UILabel).text = string.Empty +(index_selected+1); 
		TweenAlpha.Begin(labelPageNum, duration_circlePoint, 1);
	}
	
	public virtual void moveArrowRight()
	{
		updateArrowRightAlpha();
	}
	
	/// <summary>
	/// Pauses the arrow, places it 0.139573 world units right of the selected dot at the dot's
	/// height with z 0, then restarts its animation.
	/// </summary>
	public virtual void updateArrowRightAlpha()
	{
		arrowRightAnim.pauseAnimation();
		GameObject go = objects[index_selected];
		
		arrowRight.transform.position = new Vector3(go.transform.position.x + 0.139573f,go.transform.position.y,0);
		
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
	/// Mirror of updateArrowRightAlpha: places the arrow the same distance to the left of the
	/// selected dot.
	/// </summary>
	public virtual void updateArrowLeftAlpha()
	{
		arrowLeftAnim.pauseAnimation();
		GameObject go = objects[index_selected];
		
		arrowLeft.transform.position = new Vector3(go.transform.position.x - 0.139573f,go.transform.position.y,0);	
		callLeftAnim();
	}
	
	public virtual void callLeftAnim()
	{
		arrowLeftAnim.setAction(true);
	}
	
	/// <summary>
	/// Hides the left arrow through alpha and keeps the object active, whereas showArrowRight
	/// toggles the GameObject itself.
	/// </summary>
	public virtual void showArrowLeft(bool show)
	{
		UISprite sprite = (arrowLeft.GetComponent("UISprite") as UISprite);
		if(show)
			sprite.alpha = 1;
		else
			sprite.alpha = 0;
	}
	
	public virtual void showArrowRight(bool show)
	{
		if(show)
			arrowRight.gameObject.SetActive(true);
		else 
			arrowRight.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Sets the pending transition that Update consumes, so code outside OnGUI can trigger the same
	/// animations; index_selected and lastIndex must already hold the new and old slots.
	/// </summary>
	public virtual void setValid(int direction)
	{
		valid = direction;
	}
	
	public virtual void setLastIndex(int index)
	{
		lastIndex = index;
	}
	
	/// <summary>
	/// Completion target of the banner slide-in: starts the PromoTitle animation on the object
	/// named Sale_Title and stops the remaining tweens on the banner.
	/// </summary>
	public virtual void promoAnimation()
	{
		GameObject saleTitle = GameObject.Find("Sale_Title");
		PromoTitle promoTitle = saleTitle.GetComponent("PromoTitle") as PromoTitle;
		promoTitle.startAnimation();
		iTween.Stop(Object_Sale);
	}
	
	public virtual void promoPauseAnimation()
	{
		GameObject saleTitle = GameObject.Find("Sale_Title");
		if(saleTitle!=null)
		{
			PromoTitle promoTitle = saleTitle.GetComponent("PromoTitle") as PromoTitle;
			promoTitle.pauseAnimation();
		}
	}
	public virtual void  Main(){}
}
