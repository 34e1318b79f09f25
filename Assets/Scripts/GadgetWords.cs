/*
 * Drives a twelve-entry gadget shop carousel. Start fills the localized labels and caches each
 * gadget's effective price for the freemium or premium edition. It also colours the indicator
 * points by the player's stored diamond count and shows the sale banner for the first selection.
 * OnGUI turns a horizontal mouse swipe into a new index_selected and sets valid to the swipe
 * direction. Update consumes valid once: it fades and moves the name, price, page number and
 * arrows, slides two alternating description panels and starts a point tween whose callbacks end
 * in updateIsValid, so further swipes are ignored until the transition finishes. Swipes are also
 * blocked while a help popup is pending, as tracked through the pupupValid flags.
 */
using System;
[Serializable]
public class GadgetWords :  UnityEngine.MonoBehaviour {
 public LocalizationDBLoader lDB;
 public UILabel labelGadget;
 public UILabel labelMonButin;
 public UILabel labelAcheterOne;
 public UILabel labelAcheterTwo;
 public UILabel labelDans;
 public UILabel labelFumigene;
 public UILabel labelSmall;
 public UILabel labelSuper;
 public UILabel labelGiga;
 public UILabel labelBoost1;
 public UILabel labelBoost2;
 public UILabel labelBoost3;
 public UILabel labelBackToMenu;
 public UILabel labelPromo;
 /// <summary>
 /// One name label per gadget, indexed like objects and myGADGETS; Start fills all twelve from
 /// consecutive messages 355 to 366.
 /// </summary>
 public UnityEngine.GameObject[] labelName = new UnityEngine.GameObject[12];
 /// <summary>
 /// Effective price per gadget: the sale price when the gadget is on sale, otherwise the normal
 /// price. It is compared with the stored diamond count to colour the points yellow or gray.
 /// </summary>
 private int[] gadgetPrice = new int[12];
 /// <summary>
 /// Icon sprite names: entries 0 to 2 serve indexes 0 to 2 directly, and entries 3 to 5 serve
 /// indexes 3 to 11 through index/3+2, e.g. index 7 gives 7/3+2 = 4.
 /// </summary>
 private string[] atlasStr = new string[]{"bomb", "bomb_2", "bomb_3", "accelerate_1", "accelerate_2", "accelerate_3"};
 /// <summary>
 /// One description per group of three gadgets, read from messages 372 to 375 and looked up with
 /// index/3.
 /// </summary>
 private string[] DescriptionStr = new string[4];
 public UnityEngine.GameObject price;
 public UnityEngine.GameObject Content_Current;
 public UnityEngine.GameObject Content_Right;
 public UISprite ImgCurrent;
 public UISprite ImgRight;
 public UILabel DescriptionCurrent;
 public UILabel DescriptionRight;
 /// <summary>
 /// Swipe start and latest pointer positions in GUI coordinates, written only by OnGUI.
 /// </summary>
 private UnityEngine.Vector2 first ;
 private UnityEngine.Vector2 second;
 /// <summary>
 /// Drag direction of the current gesture: 1 for a rightward drag, -1 for leftward, 0 when nothing
 /// has moved horizontally since the last release.
 /// </summary>
 private int direction;
 private float offset;
 /// <summary>
 /// Minimum horizontal travel in GUI pixels for a release to count as a swipe.
 /// </summary>
 private int distanceOffset = 80;
 /// <summary>
 /// Pending transition set by OnGUI or setValid: 1 after moving one entry left, -1 after moving one
 /// entry right, 0 once Update has handled it.
 /// </summary>
 private int valid = 0;
 public int index_selected;
 public int totalCount = 11;
 public UnityEngine.GameObject[] objects;
 private TweenScale ts;
 private float duration_circlePoint = 0.65f;
 /// <summary>
 /// Scales for small gray, small yellow and selected points; PointLocalScale applies the first two,
 /// and the tweens grow the selected point toward vector_Big.
 /// </summary>
 private UnityEngine.Vector3 vector_Small_Gray = new UnityEngine.Vector3(21, 19, 0);
 private UnityEngine.Vector3 vector_Small_Yellow = new UnityEngine.Vector3(22, 24, 0);
 private UnityEngine.Vector3 vector_Big = new UnityEngine.Vector3(38, 37, 0);
 /// <summary>
 /// Index selected before the latest swipe, so that Update and the tween callbacks can shrink the
 /// old point and restore the old panel content.
 /// </summary>
 private int lastIndex;
 public string langue = "en";
  /// <summary>
  /// Gadget identifiers by carousel position, filled in Start; every price and sale lookup goes
  /// through this array.
  /// </summary>
  public GADGETS[] myGADGETS = new GADGETS[12];
 public UnityEngine.GameObject Object_Sale;
 /// <summary>
 /// True while any help popup still blocks swiping; Update recomputes it on each mouse press and
 /// release.
 /// </summary>
 public bool pupupValid = true;
 public bool pupupValid1 = true;
 public bool pupupValid2 = true;
 /// <summary>
 /// False while a point transition is animating; OnGUI accepts swipes only when this is true and
 /// pupupValid is false.
 /// </summary>
 public bool isValid = true;
 public UnityEngine.GameObject arrowLeft;
 public UnityEngine.GameObject arrowRight;
 public ArrowRightAnim arrowRightAnim;
 public ArrowLeftAnim arrowLeftAnim;
 public UnityEngine.GameObject labelPageNum;
 /// <summary>
 /// Starting world position of the sale banner, restored when the selection moves to a gadget that
 /// is not on sale.
 /// </summary>
 public UnityEngine.Vector3 sale_position;
 public UnityEngine.GameObject Pop_Help1;
 public UnityEngine.GameObject Pop_Help2;
 /// <summary>
 /// Lets Update open Pop_Help2 at most once.
 /// </summary>
 private bool show = true;
  public virtual void Start() {
 // Pop_Help1 stays visible only if both help preferences are nonzero and OptionOutfits.str names
 // the first gadget help; otherwise it is hidden and stops counting as pending.
 if (UnityEngine.PlayerPrefs.GetInt("Help Popups Displayed")==0 || UnityEngine.PlayerPrefs.GetInt("Help Gadgets1 Displayed")==0 || OptionOutfits.str!="Help Gadgets1 Displayed")
 	{
 		Pop_Help1.gameObject.SetActive(false);
 		pupupValid1 = false;
 	}
  // Pop_Help2 is hidden when the first gadget help is the requested one or a help preference is
  // zero. pupupValid2 is cleared here only if pupupValid1 is already false; otherwise Update
  // clears it on the next mouse release, because Pop_Help2 is inactive.
  if( UnityEngine.PlayerPrefs.GetInt("Help Popups Displayed")==0 ||UnityEngine.PlayerPrefs.GetInt("Help Gadgets2 Displayed")==0|| OptionOutfits.str=="Help Gadgets1 Displayed")
  {

  		Pop_Help2.gameObject.SetActive(false);
 		if(pupupValid1==false)
		pupupValid2 = false;
  }
 // Copy of the banner's starting position for Update to restore.
 sale_position = new UnityEngine.Vector3(Object_Sale.transform.position.x,Object_Sale.transform.position.y,Object_Sale.transform.position.z);
 LocCtrl.i.LoadDB();
 labelPromo.text = LocCtrl.i.db.GetMessage(16);

 labelBackToMenu.text = LocCtrl.i.db.GetMessage(13);
 labelGadget.text = LocCtrl.i.db.GetMessage(27);
 labelMonButin.text = LocCtrl.i.db.GetMessage(63);
 labelAcheterOne.text = LocCtrl.i.db.GetMessage(46);
 labelAcheterTwo.text = LocCtrl.i.db.GetMessage(46);
 labelDans.text = LocCtrl.i.db.GetMessage(376);
 labelFumigene.text = LocCtrl.i.db.GetMessage(367);
 labelSmall.text = LocCtrl.i.db.GetMessage(369);
 labelSuper.text = LocCtrl.i.db.GetMessage(370);
 labelGiga.text = LocCtrl.i.db.GetMessage(371);
 labelBoost1.text = LocCtrl.i.db.GetMessage(368);
 labelBoost2.text = LocCtrl.i.db.GetMessage(368);
 labelBoost3.text = LocCtrl.i.db.GetMessage(368);
    
        this.myGADGETS[0] = GADGETS.GADGET_1;
    this.myGADGETS[1] = GADGETS.GADGET_1_2;
    this.myGADGETS[2] = GADGETS.GADGET_1_3;
    this.myGADGETS[3] = GADGETS.GADGET_1_4;
    this.myGADGETS[4] = GADGETS.GADGET_2;
    this.myGADGETS[5] = GADGETS.GADGET_2_2;
    this.myGADGETS[6] = GADGETS.GADGET_2_3;
    this.myGADGETS[7] = GADGETS.GADGET_2_4;
    this.myGADGETS[8] = GADGETS.GADGET_3;
    this.myGADGETS[9] = GADGETS.GADGET_3_2;
    this.myGADGETS[10] = GADGETS.GADGET_3_3;
    this.myGADGETS[11] = GADGETS.GADGET_3_4;
 // Caches the effective price of each gadget from the freemium or premium value handler, chosen by
 // Config.isFreemiumVersion.
 for (int i = 0; i < 12; i++)  {
        if(Config.isFreemiumVersion)
			gadgetPrice[i] = ItemsValueHandler.isGadgetOnSale(myGADGETS[i]) ? ItemsValueHandler.getGadgetSale(myGADGETS[i]) : ItemsValueHandler.getGadgetPrice(myGADGETS[i]);
		else
			gadgetPrice[i] = ItemsValueHandlerPremium.isGadgetOnSale(myGADGETS[i]) ? ItemsValueHandlerPremium.getGadgetSale(myGADGETS[i]) : ItemsValueHandlerPremium.getGadgetPrice(myGADGETS[i]);
    }
 for (int i = 0; i < 12;i++) {
   labelName[i].GetComponent<UILabel>().text = LocCtrl.i.db.GetMessage(355+i);
   // Integer division writes each description three times; i from 0 to 11 covers slots 0 to 3 and
   // messages 372 to 375.
   DescriptionStr[i/3] = LocCtrl.i.db.GetMessage(372+i/3);
 }


	// With lastIndex equal to index_selected, the zero-length tween below makes turnLeftZoomOut
	// shrink and then re-enlarge the same point. The point ends large, and isValid ends true.
	lastIndex = index_selected;
	arrowRightAnim.setAction(true);
	arrowLeftAnim.pauseAnimation();
	labelPageNum.GetComponent<UILabel>().text = "1";

        ts = TweenScale.Begin(objects[index_selected], 0, this.vector_Big);
        ts .eventReceiver = this.gameObject;
        ts .callWhenFinished = "turnLeftZoomOut";

    labelName[index_selected].GetComponent<UILabel>().enabled = true;

 // Shows the normal price even when the gadget is on sale; the sale price goes to the banner
 // below.
 price.GetComponent<UILabel>().text = TextFormattingTools.SpacingNumbers(Config.isFreemiumVersion?ItemsValueHandler.getGadgetPrice(myGADGETS[index_selected]):ItemsValueHandlerPremium.getGadgetPrice(myGADGETS[index_selected]));


        DescriptionCurrent.text = DescriptionStr[index_selected/3];



        // Point 0 gets the large sprite and big scale, and the rest get small sprites. Yellow
        // means the stored diamond count reaches that gadget's effective price, e.g. 500 diamonds
        // against a price of 800 gives gray.
        for (int i = 0; i < 12; i++)
        {
      UnityEngine.GameObject obj = objects[i];
      UISprite circlePoint_SP = obj.GetComponent("UISprite") as UISprite;
   if (UnityEngine.PlayerPrefs.GetInt("Number Of Diams") >= gadgetPrice[i]){
    if (i == 0)
            {
                circlePoint_SP.spriteName = "Circle_Large_Yellow";
                circlePoint_SP.transform.localScale = vector_Big;

            }
            else
            {
                      circlePoint_SP.spriteName = "Circle_Small_Yellow";
                circlePoint_SP.transform.localScale = vector_Small_Yellow;
            }
            }
   else if (UnityEngine.PlayerPrefs.GetInt("Number Of Diams") < gadgetPrice[i])
            {
     if (i == 0)
            {
                circlePoint_SP.spriteName = "Circle_Large_Gray";
                circlePoint_SP.transform.localScale = vector_Big;
            }
            else
            {
                circlePoint_SP.spriteName = "Circle_Small_Gray";
                circlePoint_SP.transform.localScale = vector_Small_Gray;
            }}
        }







            // When the selected gadget is on sale, the banner is activated and its price label,
            // found by object name, gets the sale price. The banner then slides to x 0.65 over 1.2
            // seconds, after which promoAnimation runs.
            if (Config.isFreemiumVersion?ItemsValueHandler.isGadgetOnSale(myGADGETS[index_selected]):ItemsValueHandlerPremium.isGadgetOnSale(myGADGETS[index_selected]))
            {
                Object_Sale.gameObject.SetActive(true);
                UILabel salePriceLabel = UnityEngine.GameObject.Find("LabelPrice_SP").GetComponent("UILabel") as UILabel;
                if (Config.isFreemiumVersion)
                    salePriceLabel.text = TextFormattingTools.SpacingNumbers(ItemsValueHandler.getGadgetSale(myGADGETS[index_selected]));
                else  
                	salePriceLabel.text = TextFormattingTools.SpacingNumbers(ItemsValueHandlerPremium.getGadgetSale(myGADGETS[index_selected]));
                
                iTween.MoveTo(Object_Sale,(new Boo.Lang.Hash{{"x",0.65f},{"time",1.2f},{"oncomplete","promoAnimation"},{"oncompletetarget",gameObject},{"easetype","linear"},{"name","showSale"}}));
 
                // Sets the BuyButNoPromoItem flag once and records the time in
                // BounsLocal.judgeTime; Update clears the flag 120 seconds later.
                if (UnityEngine.PlayerPrefs.GetInt("BuyButNoPromoItem") == 0)
                {
                    BounsLocal.judgeTime = UnityEngine.Time.time;
                    UnityEngine.PlayerPrefs.SetInt("BuyButNoPromoItem", 1);
                }
            }
  
    }
  /// <summary>
  /// Runs each frame. It refreshes popup blocking from mouse presses, opens the second help popup
  /// when requested and applies any pending swipe held in valid. It also expires the promo flag and
  /// recolours the points when GadgetObjectValue.temp is 1.
  /// </summary>
  public virtual void Update() {
// On release, a popup that is no longer active stops counting as pending. Swiping unlocks only
// when neither a flag nor a visible popup remains.
if (UnityEngine.Input.GetMouseButtonUp (0))
{
if(!Pop_Help1.gameObject.activeSelf)
{
if(pupupValid1)
pupupValid1 = false;
}
if(!Pop_Help2.gameObject.activeSelf)
{
if(pupupValid2)
pupupValid2 = false;
}
if(pupupValid1== false && pupupValid2== false && !Pop_Help1.gameObject.activeSelf && !Pop_Help2.gameObject.activeSelf)
pupupValid = false;
}
// A press while any popup is pending or visible sets pupupValid again, so OnGUI ignores swipes for
// as long as it stays true.
if (UnityEngine.Input.GetMouseButtonDown (0))
{
if(pupupValid1 || pupupValid2 || Pop_Help1.gameObject.activeSelf||Pop_Help2.gameObject.activeSelf)
pupupValid = true;
}

if(show)
{
// Opens Pop_Help2 once both help preferences are 1 and OptionOutfits.str names the second gadget
// help.
if(UnityEngine.PlayerPrefs.GetInt("Help Popups Displayed")==1 && UnityEngine.PlayerPrefs.GetInt("Help Gadgets2 Displayed")==1 && OptionOutfits.str =="Help Gadgets2 Displayed")
{
Pop_Help2.gameObject.SetActive(true);
show = false;
}
}

        // Runs on the frame a swipe is registered, before valid is reset further down. It fades
        // out the old name and the price, and the callbacks fade in the new ones.
        if (valid != 0)
        {    
        	TweenAlpha twAlp = TweenAlpha.Begin(labelName[lastIndex],duration_circlePoint, 0);
        	twAlp.eventReceiver = this.gameObject;
       		twAlp.callWhenFinished = "updateNameAlpha";
        	TweenAlpha twAlp_1 = TweenAlpha.Begin(price,duration_circlePoint, 0);
        	twAlp_1.eventReceiver = this.gameObject;
       		twAlp_1.callWhenFinished = "updatePriceAlpha";

          // At the first entry the left arrow is made transparent. At the last entry the right
          // arrow is deactivated, and leaving the last entry reactivates it.
          if(index_selected==0){
            showArrowLeft(false);
            arrowLeftAnim.pauseAnimation();
          }
          if(index_selected==11){
            showArrowRight(false);
            arrowRightAnim.pauseAnimation();        
          }else if(lastIndex==11){
            showArrowRight(true);
            arrowRightAnim.setAction(true);
          }

movePageNum();
// Repositions only the arrows that can still lead somewhere: the right one at index 0, the left
// one at index 11, and both otherwise.
switch(index_selected){
case 0:
moveArrowRight();
break;
case 11:
moveArrowLeft();
break;
default:
moveArrowRight();
moveArrowLeft();
break;
}
 if(Config.isFreemiumVersion?ItemsValueHandler.isGadgetOnSale(myGADGETS[index_selected]):ItemsValueHandlerPremium.isGadgetOnSale(myGADGETS[index_selected]))
            {
                Object_Sale.gameObject.SetActive(true);
                UILabel salePriceLabel = UnityEngine.GameObject.Find("LabelPrice_SP").GetComponent("UILabel") as UILabel;
                if (Config.isFreemiumVersion)
                    salePriceLabel.text = TextFormattingTools.SpacingNumbers(ItemsValueHandler.getGadgetSale(myGADGETS[index_selected]));
                else  
                	salePriceLabel.text = TextFormattingTools.SpacingNumbers(ItemsValueHandlerPremium.getGadgetSale(myGADGETS[index_selected]));
                
 			iTween.MoveTo(Object_Sale,(new Boo.Lang.Hash{{"x",0.65f},{"time",1.2f},{"oncomplete","promoAnimation"},{"oncompletetarget",gameObject},{"easetype","linear"},{"name","showSale"}}));
                if (UnityEngine.PlayerPrefs.GetInt("BuyButNoPromoItem") == 0)
                {
                    BounsLocal.judgeTime = UnityEngine.Time.time;
                    UnityEngine.PlayerPrefs.SetInt("BuyButNoPromoItem", 1);
                }
            }
            else
            { 
            	// For a gadget that is not on sale, the title animation is paused, the banner
            	// returns to its start position and is hidden.
            	promoPauseAnimation();
            	Object_Sale.transform.position = sale_position;
            	Object_Sale.gameObject.SetActive(false);
            }
    
        }
        // Clears BuyButNoPromoItem once more than 120 seconds have passed since judgeTime, e.g. a
        // flag set at time 30 clears after time 150.
        if (UnityEngine.PlayerPrefs.GetInt("BuyButNoPromoItem") == 1)
        {
            if ((UnityEngine.Time.time - BounsLocal.judgeTime) > 120)
        {
                UnityEngine.PlayerPrefs.SetInt("BuyButNoPromoItem", 0);
        }
        }

        // Odd and even indexes alternate between the two panels. For an odd new index, the new
        // content goes to Content_Current and the old content to Content_Right; for an even index
        // it is the reverse. The clip pair depends on both parity and swipe direction.
        if (valid == 1 && index_selected >= 0)
        {
            isValid = false;
            if (index_selected % 2 == 1)
            {
                DescriptionCurrent.text = DescriptionStr[index_selected/3];
                DescriptionRight.text = DescriptionStr[lastIndex/3];
                if(index_selected<3)
                ImgCurrent.spriteName = atlasStr[index_selected];
                else
                ImgCurrent.spriteName = atlasStr[index_selected/3+2];

                // Old icon through the same atlasStr mapping, e.g. lastIndex 10 gives 10/3+2 = 5.
                if(lastIndex<3)
                ImgRight.spriteName = atlasStr[lastIndex];
                else
                ImgRight.spriteName = atlasStr[lastIndex/3+2];

                Content_Right.animation.Play("ContentMtoR");
                Content_Current.animation.Play("ContentLtoM");
            }
            else
            {
                DescriptionRight.text = DescriptionStr[index_selected/3];
                DescriptionCurrent.text = DescriptionStr[lastIndex/3];
                if(index_selected<3)
                ImgRight.spriteName = atlasStr[index_selected];
                else
                ImgRight.spriteName = atlasStr[index_selected/3+2];

                if(lastIndex<3)
                ImgCurrent.spriteName = atlasStr[lastIndex];
                else
                ImgCurrent.spriteName = atlasStr[lastIndex/3+2];

                Content_Right.animation.Play("ContentLtoM");
                Content_Current.animation.Play("ContentMtoR");
            }

            // Consumes the transition, then shrinks the old point; turnLeftZoomOut runs when that
            // tween ends.
            valid = 0;
            ts = TweenScale.Begin(objects[lastIndex], duration_circlePoint, this.vector_Small_Gray);
            ts.eventReceiver = this.gameObject;
            ts.callWhenFinished = "turnLeftZoomOut";
                
        }
        else if (valid == -1 && index_selected <= 11)
        {
 isValid = false;
            if (index_selected % 2 == 1)
            {
                DescriptionCurrent.text = DescriptionStr[index_selected/3];
                DescriptionRight.text = DescriptionStr[lastIndex/3];
                if(index_selected<3)
                ImgCurrent.spriteName = atlasStr[index_selected];
                else
                ImgCurrent.spriteName = atlasStr[index_selected/3+2];

                if(lastIndex<3)
                ImgRight.spriteName = atlasStr[lastIndex];
                else
                ImgRight.spriteName = atlasStr[lastIndex/3+2];

                Content_Current.animation.Play("ContentRtoM");
                Content_Right.animation.Play("ContentMtoL");
            }
            else
            {
                DescriptionRight.text = DescriptionStr[index_selected/3];
                DescriptionCurrent.text = DescriptionStr[lastIndex/3];
                if(index_selected<3)
                ImgRight.spriteName = atlasStr[index_selected];
                else
                ImgRight.spriteName = atlasStr[index_selected/3+2];

                if(lastIndex<3)
                ImgCurrent.spriteName = atlasStr[lastIndex];
                else
                ImgCurrent.spriteName = atlasStr[lastIndex/3+2];

                Content_Current.animation.Play("ContentMtoL");
                Content_Right.animation.Play("ContentRtoM");
            }

            valid = 0;
            // Same shrink as for the other direction, but this tween finishes in turnRightZoomIn.
            ts = TweenScale.Begin(objects[lastIndex], duration_circlePoint, this.vector_Small_Gray);
            ts.eventReceiver = this.gameObject;
            ts.callWhenFinished = "turnRightZoomIn";
        }
        // When GadgetObjectValue.temp is 1, recolours all points against the current diamond count
        // without changing their scales. The selected point keeps a large sprite, and the flag is
        // then cleared.
        if (GadgetObjectValue.temp == 1)
        {
            UISprite circlePoint_SP;
            for(int i=0;i<12;i++){
                UnityEngine.GameObject obj = objects[i];
            
            circlePoint_SP = obj.GetComponent("UISprite") as UISprite;
            if(i==index_selected){
                  circlePoint_SP.spriteName = UnityEngine.PlayerPrefs.GetInt("Number Of Diams") >= gadgetPrice[i] ? "Circle_Large_Yellow" : "Circle_Large_Gray";
                  continue;
                }
            
                  
         if (UnityEngine.PlayerPrefs.GetInt("Number Of Diams") >= gadgetPrice[i])
                 circlePoint_SP.spriteName = "Circle_Small_Yellow";
                   
         else 
                 circlePoint_SP.spriteName = "Circle_Small_Gray";
                
        }
        	GadgetObjectValue.temp = 0;
        }
  }
  /// <summary>
  /// Builds swipes from GUI mouse events only while no transition is animating and no help popup
  /// blocks input. Example: pressing at x 300 and releasing at x 180 gives direction -1 and offset
  /// -120, past the 80-pixel threshold, so index_selected moves from 4 to 5 and valid becomes -1.
  /// </summary>
  public virtual void OnGUI () {

 if(isValid && !pupupValid){
 if (UnityEngine.Event.current.type == UnityEngine.EventType.MouseDown)
        {
            first = UnityEngine.Event.current.mousePosition;
        }
        if (UnityEngine.Event.current.type == UnityEngine.EventType.MouseDrag)
        {
            second = UnityEngine.Event.current.mousePosition;
            if (second.x < first.x)
            {
                direction = -1;
            }
            if (second.x > first.x)
            {
                direction = 1;
            }
        }
        if (UnityEngine.Event.current.type == UnityEngine.EventType.MouseUp)
        {
            second = UnityEngine.Event.current.mousePosition;
            offset = second.x - first.x;

            // A short drag, or a drag past either end of the carousel, leaves valid at 0, but
            // lastIndex is still overwritten.
            if (direction != 0 && UnityEngine.Mathf.Abs(offset) > distanceOffset)
            {
                lastIndex = index_selected;

                if (direction == 1)
                {
                    if (index_selected > 0)
                    {
                        
                        index_selected--;
                        valid = direction;
                    }
                }
                else if (direction == -1)
                {
                    if (index_selected < 11)
                    {
                        index_selected++;
                        valid = direction;
                    }
                }
            
            }
            // Resets the gesture so the next press starts fresh.
            first = second;
            direction = 0;

        }}
    }
  /// <summary>
  /// Tween callback after the old point shrinks. It swaps the old point to a small sprite (gray
  /// stays gray, anything else becomes yellow) and the new point to the matching large sprite, then
  /// applies small scales through PointLocalScale. It then grows the new point and finishes in
  /// updateIsValid.
  /// </summary>
  public virtual void turnRightZoomIn ()
    {
        UnityEngine.GameObject obj = objects[lastIndex];

        UISprite circlePoint_SP = obj.GetComponent("UISprite") as UISprite;
        if (circlePoint_SP.spriteName.Equals("Circle_Large_Gray"))
        {
            circlePoint_SP.spriteName = "Circle_Small_Gray";
        }
        else
        {
            circlePoint_SP.spriteName = "Circle_Small_Yellow";
        }
        PointLocalScale(circlePoint_SP);

        UnityEngine.GameObject obj1 = objects[index_selected];
        UISprite circlePoint_SP1 = obj1.GetComponent("UISprite") as UISprite;
        if (circlePoint_SP1.spriteName.Equals("Circle_Small_Gray"))
        {
            circlePoint_SP1.spriteName = "Circle_Large_Gray";
        }
        else
        {
            circlePoint_SP1.spriteName = "Circle_Large_Yellow";
        }
        PointLocalScale(circlePoint_SP1);

        ts = TweenScale.Begin(obj1, duration_circlePoint, this.vector_Big);
        ts .eventReceiver = this.gameObject;
        ts .callWhenFinished = "updateIsValid";

    }
  /// <summary>
  /// Same sprite swap and grow as turnRightZoomIn, reached from Start and from the shrink after a
  /// rightward swipe.
  /// </summary>
  public virtual void turnLeftZoomOut ()
    {
        UnityEngine.GameObject obj = objects[lastIndex];

        UISprite circlePoint_SP = obj.GetComponent("UISprite") as UISprite;
        if (circlePoint_SP.spriteName.Equals("Circle_Large_Gray"))
        {
            circlePoint_SP.spriteName = "Circle_Small_Gray";
        }
        else
        {
            circlePoint_SP.spriteName = "Circle_Small_Yellow";
        }
        PointLocalScale(circlePoint_SP);

        UnityEngine.GameObject obj1 = objects[index_selected];
        UISprite circlePoint_SP1 = obj1.GetComponent("UISprite") as UISprite;
        if (circlePoint_SP1.spriteName.Equals("Circle_Small_Gray"))
        {
            circlePoint_SP1.spriteName = "Circle_Large_Gray";
        }
        else
        {
            circlePoint_SP1.spriteName = "Circle_Large_Yellow";
        }
       PointLocalScale(circlePoint_SP1);

        ts = TweenScale.Begin(obj1, duration_circlePoint, this.vector_Big);
        ts .eventReceiver = this.gameObject;
        ts .callWhenFinished = "updateIsValid";

    }


  /// <summary>
  /// Fade-in callback after the old name faded out; it targets labelName[index_selected], so the
  /// label fading in differs from the one that faded out.
  /// </summary>
  public virtual void updateNameAlpha()
    {
        TweenAlpha.Begin(labelName[index_selected], duration_circlePoint, 1);
	}
  /// <summary>
  /// After the price fades out, writes the new selection's normal price and fades it back in.
  /// </summary>
  public virtual void updatePriceAlpha()
    {
        price.GetComponent<UILabel>().text = TextFormattingTools.SpacingNumbers(Config.isFreemiumVersion?ItemsValueHandler.getGadgetPrice(myGADGETS[index_selected]):ItemsValueHandlerPremium.getGadgetPrice(myGADGETS[index_selected]));
        TweenAlpha.Begin(price, duration_circlePoint, 1);

	}

  /// <summary>
  /// Only small sprites get a fixed scale here; large sprites are sized by the tween that follows.
  /// </summary>
  public virtual void PointLocalScale(UISprite obj)
  {
	   if (obj.spriteName.Equals("Circle_Small_Gray"))
	   obj.transform.localScale = vector_Small_Gray;
	   if (obj.spriteName.Equals("Circle_Small_Yellow"))
	   obj.transform.localScale = vector_Small_Yellow;
	  
  }

  /// <summary>
  /// Reopens swiping at the end of each point transition.
  /// </summary>
  public virtual void updateIsValid()

  {
            isValid = true;
  }

  /// <summary>
  /// Fades the page number out; updateLabelPageNumAlpha then moves it and fades it back in.
  /// </summary>
  public virtual void movePageNum(){
    TweenAlpha twAlp_4 = TweenAlpha.Begin(labelPageNum, duration_circlePoint, 0);
         twAlp_4.eventReceiver = this.gameObject;
         twAlp_4.callWhenFinished = "updateLabelPageNumAlpha";

  }
  /// <summary>
  /// Moves the label to the selected point's x and shows the 1-based position, e.g. index 4 shows
  /// 5.
  /// </summary>
  public virtual void updateLabelPageNumAlpha(){
        UnityEngine.GameObject tempObj = objects[index_selected];
          labelPageNum.transform.position = new UnityEngine.Vector3(tempObj.transform.position.x, labelPageNum.transform.position.y, labelPageNum.transform.position.z);
        labelPageNum.GetComponent<UILabel>().text = (index_selected+1)+"";
        TweenAlpha.Begin(labelPageNum, duration_circlePoint, 1);
  }
  public virtual void moveArrowRight() {
    updateArrowRightAlpha();
  }
  /// <summary>
  /// Pauses the arrow animation, places the arrow a fixed offset to the right of the selected point
  /// at z 0, then restarts the animation.
  /// </summary>
  public virtual void updateArrowRightAlpha(){
    arrowRightAnim.pauseAnimation();
    UnityEngine.GameObject tempObj = objects[index_selected];
    arrowRight.transform.position = new UnityEngine.Vector3(tempObj.transform.position.x+0.139573f, tempObj.transform.position.y, 0);
    callRightAnim();
  }
  public virtual void callRightAnim(){
        arrowRightAnim.setAction(true);
  }
  public virtual void moveArrowLeft() {
    updateArrowLeftAlpha();
  }
  /// <summary>
  /// Mirror of updateArrowRightAlpha, placing the arrow the same offset to the left of the selected
  /// point.
  /// </summary>
  public virtual void updateArrowLeftAlpha(){
    arrowLeftAnim.pauseAnimation();
    UnityEngine.GameObject tempObj = objects[index_selected];
    arrowLeft.transform.position = new UnityEngine.Vector3(tempObj.transform.position.x-0.139573f, tempObj.transform.position.y, 0);
    callLeftAnim();
  }
  public virtual void callLeftAnim(){
     arrowLeftAnim.setAction(true);
  }
  /// <summary>
  /// Hides the left arrow by transparency and leaves it active, whereas showArrowRight deactivates
  /// the right arrow.
  /// </summary>
  public virtual void showArrowLeft(bool show){
    UISprite spr_arrow = arrowLeft.GetComponent("UISprite") as UISprite;
    if(show){
      spr_arrow.alpha = 1;
    }else{
      spr_arrow.alpha = 0;
    }
  }
  public virtual void showArrowRight(bool show){
    if(show){
      arrowRight.SetActive(true);
    }else{
      arrowRight.SetActive(false);
    }
  }

/// <summary>
/// Starts the same transition Update runs after a swipe; Update reads index_selected and lastIndex
/// along with it, so these must describe the intended move.
/// </summary>
public virtual void setValid(int direction){
	valid = direction;
}
  public virtual void setLastIndex(int index){
	lastIndex = index;
  }
/// <summary>
/// iTween completion target of the banner slide: starts the PromoTitle animation on the object
/// named Sale_Title and stops any tween still running on the banner.
/// </summary>
public virtual void promoAnimation()
    {
        UnityEngine.GameObject title = UnityEngine.GameObject.Find("Sale_Title");
        PromoTitle tempPromo = title.GetComponent("PromoTitle") as PromoTitle;
        tempPromo.startAnimation();
        iTween.Stop(Object_Sale);
    }
    /// <summary>
    /// Pauses the title animation, and skips this when no Sale_Title object exists.
    /// </summary>
    public virtual void promoPauseAnimation()
    {
        UnityEngine.GameObject title = UnityEngine.GameObject.Find("Sale_Title");
        if (title != null)
        {
            PromoTitle tempPromo = title.GetComponent("PromoTitle") as PromoTitle;
            tempPromo.pauseAnimation();
        }
    }
  public virtual void Main() {}
}
