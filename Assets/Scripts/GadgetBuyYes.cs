/*
 * Confirms a gadget purchase from the buy popup. A click plays a press-and-release scale animation
 * on two objects, and when it ends, outthis does four things: it credits the selected gadget to
 * the stored counters, charges the price that GadgetObjectValue put in objValue when it opened the
 * popup, updates the promotion flags and closes the popup. The grid slot in
 * gadgetWords.index_selected picks both the gadget (row) and the quantity (column). This class and
 * GadgetObjectValue hand control back and forth through gadgetWords.isValid, which this class sets
 * true so that the popup can be opened again.
 */
using UnityEngine;

[System.Serializable]
public class GadgetBuyYes : MonoBehaviour
{
	//====初始化（部件）====
	public GadgetWords gadgetWords;
	public GadgetObjectValue gadgetObjectValue;
	public GameObject popupBuy;
	public GameObject priceBar;
	
	
	//====定义变量====
	private int index_selected;
	/// <summary>
	/// Balance read once at the start of outthis; the charge is subtracted from this snapshot
	/// rather than from a fresh read.
	/// </summary>
	private int diamonds;
	
	//====attach Object And Script (按钮)====
	public GameObject[]obj ;
	/// <summary>
	/// Tween on obj[0]; only its completion drives the callback chain, while obj[1] is tweened
	/// alongside without a receiver.
	/// </summary>
	private TweenScale Ts;
    /// <summary>
    /// Scales of obj[0] and obj[1] captured before shrinking so onFinshed can restore them exactly.
    /// </summary>
    private Vector3 V1;
    private Vector3 V2;
	
	//====其他变量====
	private bool go = true;
	
	//====音效====
	public AudioClip audioClip;
	
	//====开始前的动作====
	public void Start () {
	
		
	}//End start()
	
	//====每帧刷新====
	public void Update () 
	{
	}//End update()
	
	//====限定行为描述(按钮)====
	
	//====按键之后====
	public void outthis (){
	// Re-arms OnClick, which ignores every click from the first press until the animation chain
	// reaches this point.
	go = true;
	index_selected = gadgetWords.index_selected;
	diamonds = PlayerPrefs.GetInt("Number Of Diams");
	
	//====偶现物品价格====
		int add = 0;
		// Column gives the quantity: 0 gives 1, 1 gives 3, 2 gives 10. For example, index 7 has
		// column 1 and row 2, so 3 Super Boost gadgets are added.
		int column = index_selected % 3;		//Columns   %:取余数		/:商
		if (column == 0)
			add = 1;
		else if (column == 1)
			add = 3;
		else if (column == 2)
			add = 10;
		
		// Row picks the gadget type for rows 0 to 3; for index 12 or more no branch matches and no
		// counter changes, while the charge below still runs.
		int row = index_selected / 3;		//Rows
		if (row == 0)
		{
			// Each branch raises the gadget's owned count, its bought total and the overall bought
			// total by the same amount.
			PlayerPrefs.SetInt("Gadget Smoke Number" , PlayerPrefs.GetInt("Gadget Smoke Number")+add);
			PlayerPrefs.SetInt("Gadget Smoke Bought" , PlayerPrefs.GetInt("Gadget Smoke Bought")+add);
			PlayerPrefs.SetInt("Total Gadget Bought" , PlayerPrefs.GetInt("Total Gadget Bought")+add);
			
			// Logs a quantity-specific analytics event, and only when the Under13 pref is 0.
			switch(add)
			{
				case 1:
					if(PlayerPrefs.GetInt("Under13") == 0)
					FlurryAndroid.logEvent("itemSmoke1Purchase");
					break ;
					
				case 3:
					if (PlayerPrefs.GetInt("Under13") == 0)
				    FlurryAndroid.logEvent("itemSmoke3Purchase");
					break ;
					
				case 10:
					if (PlayerPrefs.GetInt("Under13") == 0)
				    FlurryAndroid.logEvent("itemSmoke10Purchase");
					break ;
					
				default:
					break ;
			}	//End switch(add)
		}	//End if (row == 0)
		
		else if (row == 1)
		{
			PlayerPrefs.SetInt("Gadget Small Boost Number" , PlayerPrefs.GetInt("Gadget Small Boost Number")+add);
			PlayerPrefs.SetInt("Gadget Small Boost Bought" , PlayerPrefs.GetInt("Gadget Small Boost Bought")+add);
			PlayerPrefs.SetInt("Total Gadget Bought" , PlayerPrefs.GetInt("Total Gadget Bought")+add);
			
			switch(add)
			{
				case 1:
					if (PlayerPrefs.GetInt("Under13") == 0)
				    FlurryAndroid.logEvent("itemSmallBoost1Purchase");
					break ;
					
				case 3:
					if (PlayerPrefs.GetInt("Under13") == 0)
				    FlurryAndroid.logEvent("itemSmallBoost3Purchase");
					break ;
					
				case 10:
					if (PlayerPrefs.GetInt("Under13") == 0)
				    FlurryAndroid.logEvent("itemSmallBoost10Purchase");
					break ;
					
				default:
					break ;					
			}	//End switch(add)
		}	//End else if (row == 1)
		
		else if (row == 2)
		{
			PlayerPrefs.SetInt("Gadget Super Boost Number" , PlayerPrefs.GetInt("Gadget Super Boost Number")+add);
			PlayerPrefs.SetInt("Gadget Super Boost Bought" , PlayerPrefs.GetInt("Gadget Super Boost Bought")+add);
			PlayerPrefs.SetInt("Total Gadget Bought" , PlayerPrefs.GetInt("Total Gadget Bought")+add);
			
			switch(add)
			{
				case 1:
					if (PlayerPrefs.GetInt("Under13") == 0)
				    FlurryAndroid.logEvent("itemSuperBoost1Purchase");
					break ;
					
				case 3:
					if (PlayerPrefs.GetInt("Under13") == 0)
				    FlurryAndroid.logEvent("itemSuperBoost3Purchase");
					break ;
					
				case 10:
					if (PlayerPrefs.GetInt("Under13") == 0)
				    FlurryAndroid.logEvent("itemSuperBoost10Purchase");
					break ;
					
				default:
					break ;					
			}	//End switch(add)
		}	//End else if (row == 2)
		else if (row==3)
		{
			PlayerPrefs.SetInt("Gadget Giga Boost Number" , PlayerPrefs.GetInt("Gadget Giga Boost Number")+add);
			PlayerPrefs.SetInt("Gadget Giga Boost Bought" , PlayerPrefs.GetInt("Gadget Giga Boost Bought")+add);
			PlayerPrefs.SetInt("Total Gadget Bought" , PlayerPrefs.GetInt("Total Gadget Bought")+add);
			
			switch(add)
			{
				case 1:
					if (PlayerPrefs.GetInt("Under13") == 0)
				    FlurryAndroid.logEvent("itemGigaBoost1Purchase");
					break ;
					
				case 3:
					if (PlayerPrefs.GetInt("Under13") == 0)
				    FlurryAndroid.logEvent("itemGigaBoost3Purchase");
					break ;
					
				case 10:
					if (PlayerPrefs.GetInt("Under13") == 0)
				    FlurryAndroid.logEvent("itemGigaBoost10Purchase");
					break ;
					
				default:
					break ;					
			}	//End switch(add)		
			
		}

		
		//扣费
		PlayerPrefs.SetInt("Number Of Diams" , 
		                   diamonds- gadgetObjectValue.objValue);
		// The deduction just above uses objValue as set by GadgetObjectValue.outthis when the
		// popup opened; no balance check happens here, as it relies on that earlier diamonds >= v
		// test. The same amount is added to two running spend totals.
		PlayerPrefs.SetInt("Total Gadget Cost" , 
		                   PlayerPrefs.GetInt("Total Gadget Cost")+ gadgetObjectValue.objValue);
		PlayerPrefs.SetInt("Diamonds Spent" , 
		                   PlayerPrefs.GetInt("Diamonds Spent")+ gadgetObjectValue.objValue);
		
		
		
		
		
		
		
        //connect with BuyBnPromoItem
		if (Config.isFreemiumVersion)
		{	//Yes
			// Promotion tracking for a gadget not on sale: a BuyButNoPromoItem value of 1, set
			// less than 120 seconds ago (Time.time minus BounsLocal.judgeTime), becomes 2 and is
			// logged; otherwise the flag is left unchanged.
			if (!ItemsValueHandler.isGadgetOnSale(gadgetWords.myGADGETS[index_selected]))
			{	//Yes
				if (PlayerPrefs.GetInt("BuyButNoPromoItem")==1
                    &&(Time.time - BounsLocal.judgeTime < 120))
					//ButNoPromo==1 & time < 2分， then BuyButNoPromo==2
					{PlayerPrefs.SetInt("BuyButNoPromoItem",2);
						if (PlayerPrefs.GetInt("Under13") == 0)
					    FlurryAndroid.logEvent("BuyButNoPromoItem");}
				else
					{}
				
			}	//End if (ItemsValueHandler.isGadgetOnSale(gadgetWords.myGADGETS[index_selected]))
			else
			{   //Set ButNoPromo
				// For an on-sale gadget the flag survives only in that same state (1 within 120
				// seconds); any other value is reset to 0.
				if (PlayerPrefs.GetInt("BuyButNoPromoItem") == 1
                    &&(Time.time - BounsLocal.judgeTime < 120))
					{}
				else
					PlayerPrefs.SetInt("BuyButNoPromoItem",0);
			}	//End else
		}	//End if (Config.isFreemiumVersion) 
		else
		{   //No(Premium)
			// Same rules as above, using the premium price tables.
			if (!ItemsValueHandlerPremium.isGadgetOnSale(gadgetWords.myGADGETS[index_selected]))
			{	//Yes
				if (PlayerPrefs.GetInt("BuyButNoPromoItem") == 1
                    &&(Time.time - BounsLocal.judgeTime < 120))
					//ButNoPromo==1 & time < 2分， then BuyButNoPromo==2
					{PlayerPrefs.SetInt("BuyButNoPromoItem",2);
						if (PlayerPrefs.GetInt("Under13") == 0)
					    FlurryAndroid.logEvent("BuyButNoPromoItem");}
				else
					{}
				
			}	//End if (ItemsValueHandlerPremium.isGadgetOnSale(gadgetWords.myGADGETS[index_selected]))
			else
			{   //Set ButNoPromo
				if (PlayerPrefs.GetInt("BuyButNoPromoItem") == 1
                    &&(Time.time - BounsLocal.judgeTime < 120))
					{}
				else
					PlayerPrefs.SetInt("BuyButNoPromoItem",0);
			}	//End else
		}
		
        //connect with BuyWithFreeCoins
		if (PlayerPrefs.GetInt("BuyWithFreeCoin5min") == 1)
		{	//Set BuyWithFreeCoins
			// Moves the free-coin flag from 1 to 2 so this event is logged once per time the flag
			// is set; other values are left untouched.
			PlayerPrefs.SetInt("BuyWithFreeCoin5min",2);
				if (PlayerPrefs.GetInt("Under13") == 0)
			    FlurryAndroid.logEvent("BuyWithFreeCoin5min");
		}
		
		GadgetObjectValue.temp =1;
		// Lets GadgetObjectValue.outthis open the popup again; that method clears this flag when
		// it opens it.
		gadgetWords.isValid = true;
		
		BuyTopPriceAnim priceStop = (BuyTopPriceAnim) priceBar.GetComponent("BuyTopPriceAnim");
		// Stops the price bar animation that GadgetObjectValue.outthis started with playAnimation.
		priceStop.stopAnimation();
		
		popupBuy.gameObject.SetActive(false);
		
	}//End outthis()
	
	
	//====OnClick====
	public void OnClick ()
	{
		if(go == true)
		{
		if(PlayerPrefs.GetInt("Options Sound")==1)
			NGUITools.PlaySound(audioClip,1,1);
	
		// Shrinks obj[0] by (101.4, 21) and obj[1] by (15, 15) over 0.1 s, after remembering their
		// original scales.
		V1 = obj[0].transform.localScale;
		V2 = obj[1].transform.localScale;
		Ts = TweenScale.Begin(obj[0],.1f,V1-new Vector3(101.4f,21*1.0f,0f));
		TweenScale.Begin(obj[1],.1f,V2-new Vector3(15*1.0f,15*1.0f,0f));
		Ts.eventReceiver =this.gameObject;
		// Only obj[0]'s tween calls back; onFinshed then grows both objects back and chains to
		// outthis.
		Ts.callWhenFinished ="onFinshed";
		}
		// Set even when go was already false; only outthis sets it true again.
		go = false;
	}
	public void onFinshed()
	{
		Ts = TweenScale.Begin(obj[0],.1f,V1);
		TweenScale.Begin(obj[1],.1f,V2);
		Ts.eventReceiver =this.gameObject;
		Ts.callWhenFinished ="outthis";
		
	}
	
}//End class GadgetBuyYes
