/*
 * Shows a swipeable outfit shop of 14 entries, with male outfits at indices 0–6 and female outfits
 * at 7–13, matching the order of atlasStr, recordName and myGOUTFITS. Start loads localized texts
 * and reads each price from the freemium or premium handler. It also marks outfits 0 and 7
 * unlocked and draws one indicator dot per outfit. OnGUI turns a horizontal drag into a new
 * index_selected and stores the direction in valid. Update reacts once to a nonzero valid: it
 * fades the name, price and page number, moves the arrows, shows or hides the sale banner, and
 * slides two content panels. The panels swap roles on each step. isValid blocks further swipes
 * until the chain of dot-tween callbacks ends in updateIsValid.
 */
using System;
using UnityEngine;
using Prime31;
using Boo.Lang;
[Serializable]
public class MenuTenues01 : MonoBehaviour
{
	// Label
	public LocalizationDBLoader lDB;
	public UILabel labelRetuor;
	public UILabel labelMonbutin;
	
	public UILabel labelTenues;
	public UILabel labelAcq;
	public UILabel labelPor;
	public UILabel labelAcheterCan;
	public UILabel labelAcheterCant;
	public UILabel labelEquiperCan;
	public UILabel labelEquiperCant;
	
	public UILabel labelPourlui;
	public UILabel labelPourelle;
	public UILabel labelLeft;
	public UILabel labelRight;
	
	public UILabel labelPromo;
	// Label obj
	public GameObject [] labelName = new GameObject[14];
	public GameObject price;//label
	
	public GameObject Content_Current;
	
	public GameObject Content_Right;
	
	// Label
	public UISprite ImgCurrent;
	public UISprite ImgRight;
	
	public UILabel DescriptionCurrent;
	public UILabel DescriptionRight;
	
	// Touch
	private  Vector2 first;//first coordinate
	
	private  Vector2 second;//second coordinate
	
	/// <summary>
	/// A swipe counts only if the horizontal mouse movement exceeds this many GUI pixels.
	/// </summary>
	private  int distanceOffset = 80;//Judge distance
	
	/// <summary>
	/// -1 after a drag to the left, 1 after a drag to the right, 0 when no drag has been seen since
	/// the last release.
	/// </summary>
	private  int direction;//Current directionn
	
	private  float offset;//offset between first touch coordinate and second
	
	/// <summary>
	/// Pending transition. Set to the swipe direction by OnGUI or setValid, acted on and reset to 0
	/// by the next Update.
	/// </summary>
	private  int valid = 0;//
	
	public  int index_selected;//Current symbol
	
	/// <summary>
	/// The index shown before the current transition; the fade and shrink tweens act on it.
	/// </summary>
	private  int lastIndex;//last symbol
	
	public 	 int totalCount = 13;
	
	// Price
	private int[] skillPrice;
	
	// Image Name
	private  String[] atlasStr = {	"man_standrad",
									"man_christmas",
									"man_student",
									"man_highTech",
									"man_robin",
									"man_badass",
									"man_fox",
									"woman_standra",
									"woman_secret",
									"woman_angelaDavis",
									"woman_jogger",
									"woman_gothic",
									"woman_student",
									"woman_bettyboop"
								};
	// Description
	private  String[] DescriptionStr = new String[14];
	// Record Name
	private  String[] recordName = {"Outfit M Robber Unlocked",
									"Outfit M Santaclaus Unlocked",
									"Outfit M Student Unlocked",
									"Outfit M Hitech Unlocked",
									"Outfit M Robin Unlocked",
									"Outfit M Gangster Unlocked",
									"Outfit M Fox Unlocked", 
									"Outfit F Robber Unlocked",
									"Outfit F Secret Unlocked",
									"Outfit F Davis Unlocked",
									"Outfit F Jogger Unlocked",
									"Outfit F Gothic Unlocked",
									"Outfit F School Unlocked",
									"Outfit F Sexy Unlocked"
								};
	// Point obj
	public GameObject[] objects;
	
	/// <summary>
	/// Reused for each dot scale tween; its callback name decides which dot routine runs next.
	/// </summary>
	private TweenScale ts;
	
	private float duration_circlePoint = 0.65f;
	
	/// <summary>
	/// Three dot scales: small for locked, small for unlocked, and large for the selected dot.
	/// </summary>
	private Vector3 vector_Small_Gray = new Vector3(21, 19 , 0);
	
	private Vector3 vector_Small_Yellow = new Vector3(22, 24 , 1);
	
	private Vector3 vector_Big = new Vector3(38, 37 , 0);
	
	// Arrow Image Obj
	public GameObject arrowLeft;
	public GameObject arrowRight;
	
	public string langue = "en";
	// Skill
	
	public OUTFITS [] myGOUTFITS = new OUTFITS[14];
	
	// Promo
	public GameObject Object_Sale;
	
	/// <summary>
	/// True while the help popup is showing; OnGUI ignores swipes until Update sees the popup
	/// deactivated.
	/// </summary>
	public bool pupupValid = true;
	
	/// <summary>
	/// False during a transition; only updateIsValid, at the end of the dot tween chain, sets it
	/// back to true.
	/// </summary>
	public bool isValid = true;
	
	public GameObject priceObj;
	
	/*********************************/
	
	public ArrowRightAnim arrowRightAnim;
	
	public ArrowLeftAnim arrowLeftAnim;
	
	// pageNum
	public GameObject labelPageNum;
	
	public Vector3 sale_position;
	
	public GameObject Pop_Help1;
	public static bool mEquipOrBuy;
	
	public virtual void Start ()
	{
		// Popups
		if (PlayerPrefs.GetInt ("Help Popups Displayed") == 0 || 
			PlayerPrefs.GetInt ("Help Outfits Displayed") == 0){
			
			// If either help preference is still 0, the popup is hidden here and swipes are
			// enabled at once.
			Pop_Help1.gameObject.SetActive (false);
			pupupValid = false;
		}
		
		
		// Captured before any tween moves the banner, so removePromo can always put it back here.
		sale_position = new Vector3 (Object_Sale.transform.position.x, 
		                             Object_Sale.transform.position.y, 
		                             Object_Sale.transform.position.z);
		
		
		LocCtrl.i.LoadDB ();
		
		// The base robber outfits (indices 7 and 0) are stored as unlocked on every Start.
		PlayerPrefs.SetInt ("Outfit F Robber Unlocked", 1);
		
		PlayerPrefs.SetInt ("Outfit M Robber Unlocked", 1);
		
		
		labelPromo.text = (LocCtrl.i.db.GetMessage (16));
		
		labelRetuor.text = (LocCtrl.i.db.GetMessage (13));
		labelMonbutin.text = (LocCtrl.i.db.GetMessage (63));

		labelTenues.text = (LocCtrl.i.db.GetMessage (25));
		
		labelAcq.text = (LocCtrl.i.db.GetMessage (52));
		labelPor.text = (LocCtrl.i.db.GetMessage (53));
		
		labelPourlui.text = (LocCtrl.i.db.GetMessage (323));
		labelPourelle.text = (LocCtrl.i.db.GetMessage (324));
		labelLeft.text = (LocCtrl.i.db.GetMessage (325));
		labelRight.text = (LocCtrl.i.db.GetMessage (326));
		
		
		
		labelAcheterCan.text = (LocCtrl.i.db.GetMessage (46));
		labelAcheterCant.text = (LocCtrl.i.db.GetMessage (46));
		
		labelEquiperCan.text = (LocCtrl.i.db.GetMessage (49));
		labelEquiperCant.text = (LocCtrl.i.db.GetMessage (49));
		
		
		// This order must match atlasStr and recordName, since one index selects all three.
		myGOUTFITS [0] = OUTFITS.OUTFIT_M_ROBBER;
		myGOUTFITS [1] = OUTFITS.OUTFIT_M_SANTACLAUS;
		myGOUTFITS [2] = OUTFITS.OUTFIT_M_STUDENT;
		myGOUTFITS [3] = OUTFITS.OUTFIT_M_HIGHTECH;
		myGOUTFITS [4] = OUTFITS.OUTFIT_M_ROBIN;
		myGOUTFITS [5] = OUTFITS.OUTFIT_M_GANGSTER;
		myGOUTFITS [6] = OUTFITS.OUTFIT_M_FOX;
		
		myGOUTFITS [7] = OUTFITS.OUTFIT_F_ROBBER;
		myGOUTFITS [8] = OUTFITS.OUTFIT_F_SECRET;
		myGOUTFITS [9] = OUTFITS.OUTFIT_F_ANGELA_DAVIS;
		myGOUTFITS [10] = OUTFITS.OUTFIT_F_JOGGER;
		myGOUTFITS [11] = OUTFITS.OUTFIT_F_GOTHIC;
		myGOUTFITS [12] = OUTFITS.OUTFIT_F_STUDENT;
		myGOUTFITS [13] = OUTFITS.OUTFIT_F_BETTY_BOOP;
		
		
		// The price table comes from one of two handlers depending on Config.isFreemiumVersion;
		// updatePriceAlpha and Start read it by index_selected.
		skillPrice = new int [14];
		for (int i = 0; i < 14; i++) {
			if (Config.isFreemiumVersion)
				skillPrice [i] = ItemsValueHandler.getOutfitPrice (myGOUTFITS [i]);
			else
				skillPrice [i] = ItemsValueHandlerPremium.getOutfitPrice (myGOUTFITS [i]);
		}
		
		// Names come from messages 295–308 and descriptions from 309–322; for example, i = 13
		// reads 308 and 322.
		for (int i = 0; i < 14; i++) {
			((UILabel)labelName [i].GetComponent (typeof(UILabel))).text 
			= (LocCtrl.i.db.GetMessage (295 + i));
			DescriptionStr [i] = (LocCtrl.i.db.GetMessage (309 + i));
		}
		
		// Equal indices make the first dot callback shrink and then regrow the same dot.
		lastIndex = index_selected;
		showPriceNo ();
		
		arrowRightAnim.setAction (true);
		arrowLeftAnim.pauseAnimation ();
		((UILabel)labelPageNum.GetComponent (typeof(UILabel))).text = "1";
		// A zero-length tween whose callback, turnLeftZoomOut, runs the same dot routine as a
		// swipe. That routine ends in updateIsValid.
		ts = TweenScale.Begin (objects [0], 0, vector_Big);
		ts.eventReceiver = gameObject;
		ts.callWhenFinished = "turnLeftZoomOut";
		((UILabel)labelName [index_selected].GetComponent (typeof(UILabel))).enabled = true;
		((UILabel)price.GetComponent (typeof(UILabel))).text = TextFormattingTools.SpacingNumbers (skillPrice [index_selected]);
		DescriptionCurrent.text = DescriptionStr [index_selected];
		
		
		//
		for (int i = 0; i < 14; i++) {
			// Dot 0 starts as the selected dot, matching page label "1". Dot 7 is always drawn
			// unlocked. Each other dot follows its preference: 0 gives gray, 1 gives yellow.
			GameObject obj1 = objects [i];
			UISprite point = obj1.GetComponent ("UISprite") as UISprite;
			if (i == 0) {
				point.spriteName = "Circle_Large_Yellow";
			} else if (i == 7) {
				point.spriteName = "Circle_Small_Yellow";
				point.transform.localScale = vector_Small_Yellow;
			} else if (PlayerPrefs.GetInt (recordName [i]) == 0) {
				point.spriteName = "Circle_Small_Gray";
			} else if (PlayerPrefs.GetInt (recordName [i]) == 1) {
				point.spriteName = "Circle_Small_Yellow";
				point.transform.localScale = vector_Small_Yellow;
			}
		}
		
		
		
	}
	
	public virtual void Update ()
	{
		
		//
		if (pupupValid) {
			// Clears the popup flag once the popup object has been deactivated, so swipes can
			// start.
			if (Pop_Help1.gameObject.activeSelf == false)
				pupupValid = false;
		}
		
		//判断是否可以切换
		if (valid != 0) {
			
			//Price show
			if (index_selected == 0 || index_selected == 7) {
				// Outfits 0 and 7 are always unlocked in Start, so their price panel stays hidden.
				showPriceNo ();
			} else {
				showPriceYes ();
			}
			
			//Animation3
			TweenAlpha ta = TweenAlpha.Begin (labelName [lastIndex], duration_circlePoint, 0);
			// Fades the old name out; updateNameAlpha then fades in the name at index_selected as
			// read when the callback fires.
			ta.eventReceiver = gameObject;
			ta.callWhenFinished = "updateNameAlpha";
				
			TweenAlpha ta2 = TweenAlpha.Begin (price, duration_circlePoint, 0);
			// The price text is swapped only in updatePriceAlpha, while the label is invisible.
			ta2.eventReceiver = gameObject;
			ta2.callWhenFinished = "updatePriceAlpha";
			
			//Arrow Header
			if (index_selected == 0) {
				// At the first outfit the left arrow is made transparent and paused, but it stays
				// active.
				showArrowLeft (false);
				arrowLeftAnim.pauseAnimation ();				
			}
			if (index_selected == 13) {
				showArrowRight (false);
				arrowRightAnim.pauseAnimation ();
			} else if (lastIndex == 13) {
				// Leaving the last outfit brings the right arrow back, because it was deactivated
				// there.
				showArrowRight (true);
				arrowRightAnim.setAction (true);
			}
			
			//NumPage Show
			movePageNum ();
			
			
			//Arrow
			switch (index_selected) {
			// At either end, only the arrow that still points somewhere is moved next to the new
			// dot.
			case 0:
				moveArrowRight ();
				break;
			case 13:
				moveArrowLeft ();
				break;
			default:
				moveArrowRight ();
				moveArrowLeft ();
				break;
			}
			//
			/************PROMO************/
			if (Config.isFreemiumVersion ? ItemsValueHandler.isOutfitOnSale (myGOUTFITS [index_selected])
			 :ItemsValueHandlerPremium.isOutfitOnSale (myGOUTFITS [index_selected])) {
				
				// apper
				Object_Sale.gameObject.SetActive (true);
				// Found by name after Object_Sale is activated above, because GameObject.Find only
				// returns active objects.
				GameObject labelPrice_SP_clone = GameObject.Find ("LabelPrice_SP");
				UILabel lb = labelPrice_SP_clone.GetComponent ("UILabel") as UILabel;
				//
				if (Config.isFreemiumVersion)
					lb.text = TextFormattingTools.SpacingNumbers (ItemsValueHandler.getOutfitSale (myGOUTFITS [index_selected]));
				else
					lb.text = TextFormattingTools.SpacingNumbers (ItemsValueHandlerPremium.getOutfitSale (myGOUTFITS [index_selected]));
				
				// Slides the banner to x = 0 over 1.2 s; when the move completes, iTween calls
				// promoAnimation on this object.
				Hash saleArgs = new Hash ();
				saleArgs.Add ("x", 0);
				saleArgs.Add ("time", 1.2f);
				saleArgs.Add ("oncomplete", "promoAnimation");
				saleArgs.Add ("oncompletetarget", gameObject);
				saleArgs.Add ("easetype", "linear");
				saleArgs.Add ("name", "showSale");
				iTween.MoveTo (Object_Sale, saleArgs);
				
				//Akiritsuke
				// 1 sec/point
				if (PlayerPrefs.GetInt ("BuyButNoPromoItem") == 0)  {
					
					// Only the first sale shown starts the timer. The flag is cleared again in the
					// check below once more than 120 s have passed. For example, a sale shown at
					// 30 s is cleared at about 150 s.
					BounsLocal.judgeTime = Time.time;
					
					PlayerPrefs.SetInt ("BuyButNoPromoItem", 1);
				}
				
				
		} else {
			// remove all the promo animation
			removePromo ();
		}
		}
		
		//Akiritsuke
		if (
			PlayerPrefs.GetInt ("BuyButNoPromoItem") ==1 && Time.time - BounsLocal.judgeTime > 120f)
				PlayerPrefs.SetInt ("BuyButNoPromoItem", 0);
		
		// Direction right
		if (valid == 1 && index_selected >= 0) {
			// Blocks new swipes until the dot tween chain ends.
			isValid = false;
			// The parity of the new index decides which panel receives the incoming outfit. An odd
			// index uses Content_Current and an even index uses Content_Right. Successive steps
			// alternate panels, so the outgoing outfit stays on the panel that is already showing
			// it.
			if (index_selected % 2 == 1) {
				DescriptionCurrent.text = DescriptionStr [index_selected];
				DescriptionRight.text = DescriptionStr [lastIndex];
				ImgCurrent.spriteName = atlasStr [index_selected];
				ImgRight.spriteName = atlasStr [lastIndex];
				Content_Right.animation.Play ("ContentMtoR");
				Content_Current.animation.Play ("ContentLtoM");
			} else {
				DescriptionRight.text = DescriptionStr [index_selected];
				DescriptionCurrent.text = DescriptionStr [lastIndex];
				ImgRight.spriteName = atlasStr [index_selected];
				ImgCurrent.spriteName = atlasStr [lastIndex];
				Content_Right.animation.Play ("ContentLtoM");
				Content_Current.animation.Play ("ContentMtoR");
			}
			
			// Reset only after the block above has used valid this frame, so the transition runs
			// exactly once.
			valid = 0;
			
			// Shrinking the old dot first, then turnLeftZoomOut grows the new one.
			ts = TweenScale.Begin (objects [lastIndex], duration_circlePoint, vector_Small_Gray);
			ts.eventReceiver = gameObject;
			ts.callWhenFinished = "turnLeftZoomOut";
		}
		// Direction left
		else if (valid == -1 && index_selected <= 13) {
			// Mirrors the branch above: the new outfit enters from the right and the old one
			// leaves to the left.
			isValid = false;
			if (index_selected % 2 == 1) {
				DescriptionCurrent.text = DescriptionStr [index_selected];
				DescriptionRight.text = DescriptionStr [lastIndex];
				ImgCurrent.spriteName = atlasStr [index_selected];
				ImgRight.spriteName = atlasStr [lastIndex];
				Content_Current.animation.Play ("ContentRtoM");
				Content_Right.animation.Play ("ContentMtoL");
			} else {
				DescriptionRight.text = DescriptionStr [index_selected];
				DescriptionCurrent.text = DescriptionStr [lastIndex];
				ImgRight.spriteName = atlasStr [index_selected];
				ImgCurrent.spriteName = atlasStr [lastIndex];
				Content_Current.animation.Play ("ContentMtoL");
				Content_Right.animation.Play ("ContentRtoM");
			}
			
			valid = 0;
			
			// This direction chains to turnRightZoomIn, whose body matches turnLeftZoomOut.
			ts = TweenScale.Begin (objects [lastIndex], duration_circlePoint, vector_Small_Gray);
			ts.eventReceiver = gameObject;
			ts.callWhenFinished = "turnRightZoomIn";
		}
		//
		
		//purchase successful
		if (TenuesObjectAtheter.temp_Tenues == 1) {
			//
			for (int i = 0; i < 14; i++) {
				// After a purchase, every dot is redrawn from the preferences, with the selected
				// dot large and yellow.
				GameObject obj1 = objects [i];
				UISprite point = obj1.GetComponent ("UISprite") as UISprite;
				if ( i == index_selected) { 
					point.spriteName = "Circle_Large_Yellow";
				} else if (PlayerPrefs.GetInt (recordName [i]) == 0) {
					point.spriteName = "Circle_Small_Gray";
				} else if (PlayerPrefs.GetInt (recordName [i]) == 1) {
					point.spriteName = "Circle_Small_Yellow";
					point.transform.localScale = vector_Small_Yellow;
				}
			}
			
			// Dots 0 and 7 are then forced to small yellow, since Start always stores their
			// outfits as unlocked.
			GameObject backPoint = objects [0];
			UISprite backSprite = backPoint.GetComponent ("UISprite") as UISprite;
			backSprite.spriteName = "Circle_Small_Yellow";
			backSprite.transform.localScale = vector_Small_Yellow;
			
			GameObject backPoint1 = objects [7];
			UISprite backSprite1 = backPoint1.GetComponent ("UISprite") as UISprite;
			backSprite1.spriteName = "Circle_Small_Yellow";
			backSprite1.transform.localScale = vector_Small_Yellow;
			
			// Cleared so the redraw runs once per purchase signal.
			TenuesObjectAtheter.temp_Tenues = 0;	
		}
		
		
	}
	
	/// <summary>
	/// Pauses the title, returns the banner to the spot saved in Start, and hides it, so the next
	/// sale slide starts from the same place.
	/// </summary>
	public virtual void removePromo ()
	{
		promoPauseAnimation ();
		Object_Sale.transform.position = sale_position;
		Object_Sale.gameObject.SetActive (false);
	}
	
	public virtual void OnGUI ()
	{
		// Input is read only when no transition or help popup is active.
		if (isValid && !pupupValid) {
			//get mouse x direction  -1 is left 1 is Right
			//从鼠标按下开始获取-1左滑，1右滑
			if (Event.current.type == EventType.MouseDown) {
				//记录鼠标初次按下的坐标
				first = Event.current.mousePosition;
				}
			
			if (Event.current.type == EventType.MouseDrag) {
					
					// Only drag events set direction, so a press and release without dragging
					// never switches outfits.
					second = Event.current.mousePosition;
					//获取方向
					
					if (second.x < first.x) {
						direction = -1;
					}
					if (second.x > first.x) {
						direction = 1;
					}					
				}
			
			
			
			// Example: press at x = 300, drag and release at x = 200. The offset is −100, |−100| >
			// 80 and direction is −1, so index_selected increases if it is below 13.
			if (Event.current.type == EventType.MouseUp) {
					
					second = Event.current.mousePosition;
					//获取偏移		
					offset = second.x - first.x;
					//偏移大于一定值进行切换
					if (direction != 0 && Mathf.Abs (offset) > distanceOffset) {
						//记录当前对象
						lastIndex = index_selected;
						// A drag to the right moves to the previous outfit and a drag to the left
						// to the next. At either end nothing changes and valid stays 0.
						if (direction == 1) {
							if (index_selected > 0) { 
								index_selected--;
								valid = direction;
							} 
						}else if (direction == -1) {
							if (index_selected < 13) { 
								index_selected++;
								valid = direction;
							} 
						}
					}
					//变量归位
					first = second;
					// Cleared so the next gesture must drag again to set a direction.
					direction = 0;
					}
			}
	}
	
	//回调方法
	public virtual void turnRightZoomIn ()
	{
		//最后的对象还原
		GameObject obj_pre = objects [lastIndex];
		UISprite point_pre = obj_pre.GetComponent ("UISprite") as UISprite;
		// Shrinks the previous dot to its small sprite, keeping its color, then starts the enlarge
		// tween on the new dot. That tween's callback, updateIsValid, re-enables swipes.
		if (point_pre.spriteName.Equals ("Circle_Large_Gray")) {
			point_pre.spriteName = "Circle_Small_Gray";
		} else {
			point_pre.spriteName = "Circle_Small_Yellow";
		}
		PointLocalScale (point_pre);
		
		//当前方法放大
		GameObject obj = objects [index_selected];			
		UISprite point = obj.GetComponent ("UISprite") as UISprite;
		if (point.spriteName.Equals ("Circle_Small_Gray")) {
			point.spriteName = "Circle_Large_Gray";
		} else {
			point.spriteName = "Circle_Large_Yellow";
		}
		PointLocalScale (point);
		ts = TweenScale.Begin (obj, duration_circlePoint, vector_Big);
		ts.eventReceiver = gameObject;
		ts.callWhenFinished = "updateIsValid";
	}
	
	public virtual void turnLeftZoomOut ()
	{		
		//最后的对象还原原状
		GameObject obj_pre = objects [lastIndex];
		// Same steps as turnRightZoomIn: the gray or yellow color stays and only the size changes.
		UISprite point_pre = obj_pre.GetComponent ("UISprite") as UISprite;
		if (point_pre.spriteName.Equals ("Circle_Large_Gray")) {
			point_pre.spriteName = "Circle_Small_Gray";
		} else {
			point_pre.spriteName = "Circle_Small_Yellow";
		}
		PointLocalScale (point_pre);
		
		//当前方法放大
		GameObject obj = objects [index_selected];			
		UISprite point = obj.GetComponent ("UISprite") as UISprite;
		if (point.spriteName.Equals ("Circle_Small_Gray")) {
			point.spriteName = "Circle_Large_Gray";
		} else {
			point.spriteName = "Circle_Large_Yellow";
		}
		PointLocalScale (point);
		ts = TweenScale.Begin (obj, duration_circlePoint, vector_Big);
		ts.eventReceiver = gameObject;
		ts.callWhenFinished = "updateIsValid";
	}
	
	/// <summary>
	/// Fades in the name for the outfit selected at the moment this callback fires.
	/// </summary>
	public virtual void updateNameAlpha ()
	{
		TweenAlpha.Begin (labelName [index_selected], duration_circlePoint, 1);	
	}
	
	/// <summary>
	/// Writes the new price while the label is fully faded out, then fades it back in.
	/// </summary>
	public virtual void updatePriceAlpha ()
	{
		((UILabel)(price.GetComponent (typeof(UILabel)))).text = TextFormattingTools.SpacingNumbers (skillPrice [index_selected]);
		TweenAlpha.Begin (price, duration_circlePoint, 1);	
	}
	
	public virtual void  PointLocalScale (UISprite obj)
	{
		// Only small sprites get a fixed scale here; large dots get their size from the tween to
		// vector_Big.
		if (obj.spriteName.Equals ("Circle_Small_Gray")) {
			obj.transform.localScale = vector_Small_Gray;
		}
		if (obj.spriteName.Equals ("Circle_Small_Yellow")) {
			obj.transform.localScale = vector_Small_Yellow;
		}
	}
	
	public virtual void updateIsValid ()
	{
		isValid = true;
	}
	
	public virtual void showPriceYes ()
	{
		priceObj.gameObject.SetActive (true);
	}
	
	public virtual void showPriceNo ()
	{
		priceObj.gameObject.SetActive (false);
	}
	
	/// <summary>
	/// Fades the page label out; updateLabelPageNumAlpha moves it and fades it back in.
	/// </summary>
	public virtual void movePageNum ()
	{
		
		TweenAlpha ta = TweenAlpha.Begin (labelPageNum, duration_circlePoint, 0);
		ta.eventReceiver = gameObject;
		ta.callWhenFinished = "updateLabelPageNumAlpha";
	}
	
	public virtual void updateLabelPageNumAlpha ()
	{
		
		// Aligns the label horizontally under the selected dot and shows a 1-based number; for
		// example, index 4 shows "5".
		GameObject currGO = objects [index_selected];
		
		labelPageNum.transform.position = new Vector3 (
			currGO.transform.position.x,
			labelPageNum.transform.position.y,
			labelPageNum.transform.position.z);
		
		((UILabel)labelPageNum.GetComponent (typeof(UILabel))).text 
			= string.Empty + (index_selected + 1);
		TweenAlpha.Begin (labelPageNum, duration_circlePoint, 1);
	}
	
	public virtual void moveArrowRight ()
	{
		
		updateArrowRightAlpha ();
		
	}
	
	public virtual void updateArrowRightAlpha ()
	{
		// Pauses the arrow, places it a fixed offset to the right of the selected dot at z = 0,
		// and restarts its animation.
		arrowRightAnim.pauseAnimation ();
		
		GameObject currGO = objects [index_selected];
		
		arrowRight.transform.position = new Vector3 (
			currGO.transform.position.x + 0.139573f,
			currGO.transform.position.y, 0);
		
		callRightAnim ();
	}
	
	public virtual void callRightAnim ()
	{
		arrowRightAnim.setAction (true);
	}
	
	public virtual void moveArrowLeft ()
	{
		
		updateArrowLeftAlpha ();
		
	}
	
	public virtual void updateArrowLeftAlpha ()
	{
		// Mirror of updateArrowRightAlpha, with the arrow placed the same offset to the left of
		// the dot.
		arrowLeftAnim.pauseAnimation ();
		
		GameObject currGO = objects [index_selected];
		
		arrowLeft.transform.position = new Vector3 (
			currGO.transform.position.x - 0.139573f,
			currGO.transform.position.y, 0);
		
		callLeftAnim ();
	}
	
	public virtual void callLeftAnim ()
	{
		arrowLeftAnim.setAction (true);
	}
	
	public virtual void showArrowLeft (bool show)
	{
		
		// Hides by alpha only, so the left arrow object stays active.
		UISprite sprite = arrowLeft.GetComponent ("UISprite") as UISprite;
		
		if (show)
			sprite.alpha = 1;
		else
			sprite.alpha = 0;
	}

	public virtual void showArrowRight (bool show)
	{
		
		// Unlike showArrowLeft, this deactivates the whole right-arrow object.
		if (show)
			arrowRight.gameObject.SetActive (true);
		else
			arrowRight.gameObject.SetActive (false);
	}
	
	/// <summary>
	/// Lets other code start the same transition a swipe starts; Update acts on a nonzero value on
	/// its next frame.
	/// </summary>
	public virtual void setValid (int direction)
	{
		valid = direction;
	}
	
	public virtual void setLastIndex (int index)
	{
		lastIndex = index;
	}
	
	public virtual void promoAnimation ()
	{
		
		// Found by name, so "Sale_Title" must be active when the banner's move completes.
		GameObject obj = GameObject.Find ("Sale_Title");
		PromoTitle promoAnimation = obj.GetComponent ("PromoTitle") as PromoTitle;
		
		promoAnimation.startAnimation ();
		
		// Stops any remaining iTween motion on the banner, leaving it where the move ended.
		iTween.Stop (Object_Sale);
		
	}
	
	public virtual void promoPauseAnimation ()
	{
		
		// Checks for null because the title may not be active when removePromo runs.
		GameObject obj = GameObject.Find ("Sale_Title");
		if (obj != null) {
			PromoTitle promoAnimation = obj.GetComponent ("PromoTitle") as PromoTitle;
			
			promoAnimation.pauseAnimation ();
		}
	}
}
