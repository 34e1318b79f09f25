/*
 * Confirms a bonus purchase. A click plays a sound if sound is on and starts a shrink-and-restore
 * tween on two button parts, and the tween finish callbacks chain onFinshed and then outthis.
 * outthis charges clock.objValue diamonds in PlayerPrefs, marks the selected bonus as unlocked,
 * updates spending totals and sends analytics events. It then restyles the chosen circle sprite,
 * stops the price bar animation and hides the popup. The go flag blocks further clicks from the
 * first click until outthis runs.
 */
using UnityEngine;

[System.Serializable]
public class BonusBuyYes : MonoBehaviour
{
	
	public CLock clock;
	public GameObject popupBuy;
	public GameObject priceBar;
	public BounsLocal bounsLocal;
	public GameObject[] obj;

	//动画处理
	TweenScale Ts;
	Vector3 V1;
	Vector3 V2;
	/// <summary>
	/// True while a click may start the animation; cleared by OnClick and set again in outthis.
	/// </summary>
	bool go;
	
	public AudioClip audioClip;
	
	public BonusBuyYes()
	{
		go = true;
	}
	
	// Use this for initialization
	public void Start () 
	{
		
	}
	
	// Update is called once per frame
	public void Update ()
	{
	
	}
	
	public void outthis()
	{
		
		go = true;
		
		//Decrease the amount of diamonds locally
		int num = PlayerPrefs.GetInt("Number Of Diams");
		// The amount charged is clock.objValue, the same amount added to "Total Bonus Cost" and
		// "Diamonds Spent" below.
		PlayerPrefs.SetInt("Number Of Diams", (num - clock.objValue));
		
		//unlock the targetbonus
		PlayerPrefs.SetInt(bounsLocal.LockedKeyStr[bounsLocal.index_selected], 1);
		PlayerPrefs.SetInt("Total Bonus Cost", (PlayerPrefs.GetInt("Total Bonus Cost") + clock.objValue));
		PlayerPrefs.SetInt("Diamonds Spent", (PlayerPrefs.GetInt("Diamonds Spent") + clock.objValue));
		PlayerPrefs.SetInt("Total Bonus Unlocked", (PlayerPrefs.GetInt("Total Bonus Unlocked") + 1));
		
		// Event log
		switch(bounsLocal.index_selected)
		{
		// Indexes 0 to 14 map to three levels each of five bonus kinds. Each event is sent only
		// when "Under13" is 0, and any other index logs nothing.
		case 0:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemOil1Purchase");
		break;
		case 1:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemOil2Purchase");
		break;
		case 2:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemOil3Purchase");
		break;
		case 3:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemVaccum1Purchase");
		break;
		case 4:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemVaccum2Purchase");
		break;
		case 5:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemVaccum3Purchase");
		break;
		case 6:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemElec1Purchase");
		break;
		case 7:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemElec2Purchase");
		break;
		case 8:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemElec3Purchase");
		break;
		case 9:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemEnergy1Purchase");
		break;
		case 10:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemEnergy2Purchase");
		break;
		case 11:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemEnergy3Purchase");
		break;
		case 12:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemScore1Purchase");
		break;
		case 13:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemScore2Purchase");
		break;
		case 14:
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("itemScore3Purchase");
		break;
		}
		
		//change the sprite slave to light and change the size of the sprite so that it conform to NGUI bounce effect
		UISprite spriteC = bounsLocal.objects[bounsLocal.index_selected].GetComponent("UISprite") as UISprite;
		spriteC.spriteName = "Circle_Large_Yellow";
		spriteC.transform.localScale = new Vector3(38,37,1);
		
		// Event log
		if (Config.isFreemiumVersion ? ItemsValueHandler.isBonusOnSale(bounsLocal.myBONUS[bounsLocal.index_selected]) : ItemsValueHandlerPremium.isBonusOnSale(bounsLocal.myBONUS[bounsLocal.index_selected]))
		{
			// Holds when the flag is 1 and under 120 seconds have passed since
			// BounsLocal.judgeTime; for example, judgeTime 30 and Time.time 100 give 70. For a
			// sale item the flag is reset to 0 and nothing is logged.
			if( PlayerPrefs.GetInt("BuyButNoPromoItem") == 1 && !(Time.time - BounsLocal.judgeTime >= 120))
			{
				// To not log twice
				PlayerPrefs.SetInt("BuyButNoPromoItem", 0);
			}
		}
		else
		{
			if( PlayerPrefs.GetInt("BuyButNoPromoItem") == 1 && !(Time.time - BounsLocal.judgeTime >= 120))
			{
				// Moving the flag from 1 to 2 means a later purchase fails the == 1 test, so the
				// event is logged once. It is sent only when "Under13" is 0.
				PlayerPrefs.SetInt("BuyButNoPromoItem", 2);
				if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("BuyButNoPromoItem");
			}
		}
		
		if( PlayerPrefs.GetInt("BuyWithFreeCoin5min") == 1)
		{
			// Same one-shot pattern: state 1 becomes 2 before logging, so this event is sent once
			// at most.
			PlayerPrefs.SetInt("BuyWithFreeCoin5min", 2);
			if(PlayerPrefs.GetInt("Under13") == 0)	FlurryAndroid.logEvent("BuyWithFreeCoin5min");
		}
		
		
		//refresh the state of BonusLocal
		bounsLocal.isValid = true;
		
		//stop the animation of stock bar
		BuyTopPriceAnim buyTopPriceAnim = priceBar.GetComponent("BuyTopPriceAnim") as BuyTopPriceAnim;
		// stopAnimation puts the price bar back at the y position it saved in its Start.
		buyTopPriceAnim.stopAnimation();
		
		//de-activate this to make it invisible
		popupBuy.gameObject.SetActive(false);
		
		//If the buy item is on Sales then remove the sales
		if (Config.isFreemiumVersion ? ItemsValueHandler.isBonusOnSale(bounsLocal.myBONUS[bounsLocal.index_selected]) : ItemsValueHandlerPremium.isBonusOnSale(bounsLocal.myBONUS[bounsLocal.index_selected]))
			bounsLocal.removePromo();
	}
	
	/// <summary>
	/// V1 and V2 save the current scales so onFinshed can restore them. For example, obj[0] at
	/// (300,80,1) shrinks to (198.6,59,1) in 0.1 s. Only the obj[0] tween gets the finish callback.
	/// </summary>
	public void OnClick(){
		if(go == true){
			if(PlayerPrefs.GetInt("Options Sound")==1)NGUITools.PlaySound(audioClip);
			V1 = obj[0].transform.localScale;
			V2 = obj[1].transform.localScale;
			Ts=TweenScale.Begin(obj[0],0.1f,V1 - new Vector3(101.4f,21,0));
			TweenScale.Begin(obj[1],0.1f,V2 - new Vector3(15,15,0));
			Ts.eventReceiver = gameObject;
			Ts.callWhenFinished = "onFinshed";
		}
		// Cleared on every click, so later clicks do nothing until outthis sets go back to true.
		go = false;
	}
	/// <summary>
	/// Tweens both parts back to their saved scales; the obj[0] tween then calls outthis, which
	/// carries out the purchase.
	/// </summary>
	public void onFinshed(){
		Ts=TweenScale.Begin(obj[0],0.1f,V1 );
		TweenScale.Begin(obj[1],0.1f,V2);
		Ts.eventReceiver = gameObject;
		Ts.callWhenFinished = "outthis";
	}
}
