/*
 * Drives a gadget shop slot. Each frame it shows the owned counts, computes the selected gadget's
 * current price (the sale price when on sale) and switches between an affordable and an
 * unaffordable look. A click plays a shrink-and-restore tween on two objects, then outthis opens
 * the buy popup with the price in objValue, which GadgetBuyYes later charges. gadgetWords.isValid
 * is cleared here on opening and set back by GadgetBuyYes.
 */
using UnityEngine;

[System.Serializable]
public class GadgetObjectValue : MonoBehaviour {
	
	//====初始化（部件）====
	public UILabel[] atheterLabel;
	public UISprite[] atheterSprite;
	public UILabel price;
	private int diamonds;
	public UILabel[] gadgetsNum;
	public GADGETS id; //来自Gadgets.cs的标记物品的ID
	
	public GameObject popupBuy;
	public GameObject priceBar;
	public GadgetWords gadgetWords;
	/// <summary>
	/// Price fixed when the popup opens; GadgetBuyYes.outthis deducts exactly this value.
	/// </summary>
	public int objValue;
	public static int temp;
	
	
	//====定义变量====
	
	
	//====attach Object And Script (按钮)====
	public int v;
	public GameObject[]obj ;
	private TweenScale Ts;
    /// <summary>
    /// Original scales of obj[0] and obj[1], restored in onFinshed.
    /// </summary>
    private Vector3[] V1 = new Vector3[2];
	
	//====其他变量====
	private bool go = true;
	
	//====音效====
	public AudioClip audioClip;
	
	//====开始前的动作====
	public void Start () {
		// Resets promotion tracking whenever this component starts, discarding any value left from
		// before.
		PlayerPrefs.SetInt("BuyButNoPromoItem", 0);
	}//End start()
	
	//====每帧刷新====
	public void Update () 
	{
		// gadgetsNum needs at least four labels, in the order smoke, small boost, super boost,
		// giga boost.
		gadgetsNum[0].text = PlayerPrefs.GetInt("Gadget Smoke Number").ToString();
		gadgetsNum[1].text = PlayerPrefs.GetInt("Gadget Small Boost Number").ToString();
		gadgetsNum[2].text = PlayerPrefs.GetInt("Gadget Super Boost Number").ToString();
		gadgetsNum[3].text = PlayerPrefs.GetInt("Gadget Giga Boost Number").ToString();
		
		id = gadgetWords.myGADGETS[gadgetWords.index_selected];
		diamonds = PlayerPrefs.GetInt("Number Of Diams");
		//v 价格表
		if (Config.isFreemiumVersion)
		{
			// v is the price shown: the sale price when the gadget is on sale, otherwise the
			// normal price.
			if (!ItemsValueHandler.isGadgetOnSale(id))
		    	v = ItemsValueHandler.getGadgetPrice(id);
			else
				v = ItemsValueHandler.getGadgetSale(id);
		}
		else
		{
			if (!ItemsValueHandlerPremium.isGadgetOnSale(id))
				v = ItemsValueHandlerPremium.getGadgetPrice(id);
			else
				v = ItemsValueHandlerPremium.getGadgetSale(id);
			
		}
			
		
		
		//====渐变====
		if (diamonds>=v)
		{	//No
			// Affordable (diamonds >= v): entry 0 of the label and sprite arrays is shown and
			// entry 1 hidden; for example, 50 diamonds against a price of 60 shows entry 1.
			atheterLabel[0].enabled = true;
			atheterSprite[0].enabled = true;
	        atheterLabel[1].enabled = false;
			atheterSprite[1].enabled = false;	  
		} else
		{	//Yes
			atheterLabel[0].enabled = false;
			atheterSprite[0].enabled = false;
	        atheterLabel[1].enabled = true;
			atheterSprite[1].enabled = true;
		}
		
	}//End update()
	
	//====限定行为描述(按钮)====
	
	//====按键之后====
	public void outthis (){
		
		go = true;
		// Both tests use values from the last Update, and isValid, cleared below, keeps any
		// further outthis call from reopening the popup until GadgetBuyYes sets it true.
		if (gadgetWords.isValid && diamonds >= v)
		{
		id = gadgetWords.myGADGETS[gadgetWords.index_selected];
		gadgetWords.isValid = false;
		// The popup is activated before GameObject.Find, which returns only active objects.
		popupBuy.gameObject.SetActive(true);
		UILabel popupPriceLabel = (UILabel) GameObject.Find("Label_PopupPrice").GetComponent("UILabel");
		
			//Connect with items price info
		if (Config.isFreemiumVersion)
		{
			if (ItemsValueHandler.isGadgetOnSale(id))
				objValue = ItemsValueHandler.getGadgetSale(id);
			else
				objValue = ItemsValueHandler.getGadgetPrice(id);
		}
		else
		{
			if (ItemsValueHandlerPremium.isGadgetOnSale(id))
				objValue = ItemsValueHandlerPremium.getGadgetSale(id);
			else
				objValue = ItemsValueHandlerPremium.getGadgetPrice(id);
		}
		
		popupPriceLabel.text = TextFormattingTools.SpacingNumbers(objValue);
		
		
		
		BuyTopPriceAnim priceScript = (BuyTopPriceAnim) priceBar.GetComponent("BuyTopPriceAnim");
		priceScript.playAnimation();
		}
	}//End outthis()
	
	//====OnClick====
	public void OnClick ()
	{
		if(go == true)
		{
		if(PlayerPrefs.GetInt("Options Sound")==1)
			NGUITools.PlaySound(audioClip,1,1);
		
		// Each of the two tweens registers onFinshed as its callback.
		for (int i=0; i<2; i++)
		{
		V1[i] = obj[i].transform.localScale;
		Ts = TweenScale.Begin(obj[i],.1f,V1[i]-new Vector3(0.3f,0.3f,0f));
		Ts.eventReceiver =this.gameObject;
		Ts.callWhenFinished ="onFinshed";
		}
		go = false;
		}
	}//End OnClick()
	public void onFinshed()
	{
		for (int i=0; i<2; i++)
		{
		Ts = TweenScale.Begin(obj[i],.1f,V1[i]);
		Ts.eventReceiver =this.gameObject;
		Ts.callWhenFinished ="outthis";
		}
	}
	
}//End class GadgetObjectValue
