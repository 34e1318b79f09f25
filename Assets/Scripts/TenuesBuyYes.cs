/*
 * Confirms an outfit purchase from the buy popup. A click plays a short press animation: OnClick
 * shrinks the two objects in obj, that tween calls onFinshed, which scales them back, and that
 * second tween calls outthis, which does the buying. outthis unlocks the outfit at
 * MenuTenues01.index_selected in PlayerPrefs, charges the price that TenuesObjectAtheter left in
 * objValue, updates promotion tracking flags, then hands control back to the menu and closes the
 * popup. The go flag blocks new clicks from the first click until outthis runs.
 */
using System;
using UnityEngine;
 
[System.Serializable]
public class TenuesBuyYes : MonoBehaviour
{
	/// <summary>
	/// Tween of obj[0]; its finish callback drives the next step of the press sequence.
	/// </summary>
	private TweenScale Ts;
	/// <summary>
	/// Scales of obj[0] and obj[1] taken at click time, so onFinshed can restore them exactly.
	/// </summary>
	private Vector3 V1;
	private Vector3 V2;
	/// <summary>
	/// Cleared on click and set again in outthis, so clicks during the animation start no second
	/// tween or purchase.
	/// </summary>
	private bool go = true;
	public AudioClip audioClip;
	public GameObject popupBuy;
	public GameObject priceBar;
	/// <summary>
	/// Needs at least two entries, since obj[0] and obj[1] are both animated.
	/// </summary>
	public GameObject[] obj;
	public MenuTenues01 menuTenues01;
	/// <summary>
	/// Supplies objValue, the price to charge; it is set when the popup opens, before outthis runs
	/// here.
	/// </summary>
	public TenuesObjectAtheter tenuesObjectAtheter;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void outthis()
	{
		this.go = true;
		// Diamonds are read once, before any branch, and the charge below is computed from this
		// snapshot.
		var id = this.menuTenues01.index_selected;
		var diams = PlayerPrefs.GetInt("Number Of Diams");
		System.Int32 selected = id;
		// Indices 0–6 are male outfits and 7–13 female ones; each branch sets that outfit's unlock
		// key to 1 and adds one to the total and to the matching gender counter. Indices 0 and 7
		// log no analytics event; the others log only when Under13 is 0.
		if (selected == 0)
		{
			PlayerPrefs.SetInt("Outfit M Robber Unlocked", 1);
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked") + 1);
			PlayerPrefs.SetInt("Outfits Unlocked For Him", PlayerPrefs.GetInt("Outfits Unlocked For Him") + 1);
		}
		else if (selected == 1)
		{
			PlayerPrefs.SetInt("Outfit M Santaclaus Unlocked", 1);
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked") + 1);
			PlayerPrefs.SetInt("Outfits Unlocked For Him", PlayerPrefs.GetInt("Outfits Unlocked For Him") + 1);
			if (PlayerPrefs.GetInt("Under13") == 0)
			{
				FlurryAndroid.logEvent("itemMSantaclausPurchase");
			}
		}
		else if (selected == 2)
		{
			PlayerPrefs.SetInt("Outfit M Student Unlocked", 1);
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked") + 1);
			PlayerPrefs.SetInt("Outfits Unlocked For Him", PlayerPrefs.GetInt("Outfits Unlocked For Him") + 1);
			if (PlayerPrefs.GetInt("Under13") == 0)
			{
				FlurryAndroid.logEvent("itemMStudentPurchase");
			}
		}
		else if (selected == 3)
		{
			PlayerPrefs.SetInt("Outfit M Hitech Unlocked", 1);
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked") + 1);
			PlayerPrefs.SetInt("Outfits Unlocked For Him", PlayerPrefs.GetInt("Outfits Unlocked For Him") + 1);
			if (PlayerPrefs.GetInt("Under13") == 0)
			{
				FlurryAndroid.logEvent("itemMHitechPurchase");
			}
		}
		else if (selected == 4)
		{
			PlayerPrefs.SetInt("Outfit M Robin Unlocked", 1);
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked") + 1);
			PlayerPrefs.SetInt("Outfits Unlocked For Him", PlayerPrefs.GetInt("Outfits Unlocked For Him") + 1);
			if (PlayerPrefs.GetInt("Under13") == 0)
			{
				FlurryAndroid.logEvent("itemMRobinPurchase");
			}
		}
		else if (selected == 5)
		{
			PlayerPrefs.SetInt("Outfit M Gangster Unlocked", 1);
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked") + 1);
			PlayerPrefs.SetInt("Outfits Unlocked For Him", PlayerPrefs.GetInt("Outfits Unlocked For Him") + 1);
			if (PlayerPrefs.GetInt("Under13") == 0)
			{
				FlurryAndroid.logEvent("itemMGangsterPurchase");
			}
		}
		else if (selected == 6)
		{
			PlayerPrefs.SetInt("Outfit M Fox Unlocked", 1);
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked") + 1);
			PlayerPrefs.SetInt("Outfits Unlocked For Him", PlayerPrefs.GetInt("Outfits Unlocked For Him") + 1);
			if (PlayerPrefs.GetInt("Under13") == 0)
			{
				FlurryAndroid.logEvent("itemMFoxPurchase");
			}
		}
		else if (selected == 7)
		{
			PlayerPrefs.SetInt("Outfit F Robber Unlocked", 1);
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked") + 1);
			PlayerPrefs.SetInt("Outfits Unlocked For Her", PlayerPrefs.GetInt("Outfits Unlocked For Her") + 1);
		}
		else if (selected == 8)
		{
			PlayerPrefs.SetInt("Outfit F Secret Unlocked", 1);
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked") + 1);
			PlayerPrefs.SetInt("Outfits Unlocked For Her", PlayerPrefs.GetInt("Outfits Unlocked For Her") + 1);
			if (PlayerPrefs.GetInt("Under13") == 0)
			{
				FlurryAndroid.logEvent("itemFSecretPurchase");
			}
		}
		else if (selected == 9)
		{
			PlayerPrefs.SetInt("Outfit F Davis Unlocked", 1);
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked") + 1);
			PlayerPrefs.SetInt("Outfits Unlocked For Her", PlayerPrefs.GetInt("Outfits Unlocked For Her") + 1);
			if (PlayerPrefs.GetInt("Under13") == 0)
			{
				FlurryAndroid.logEvent("itemFDavisPurchase");
			}
		}
		else if (selected == 10)
		{
			PlayerPrefs.SetInt("Outfit F Jogger Unlocked", 1);
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked") + 1);
			PlayerPrefs.SetInt("Outfits Unlocked For Her", PlayerPrefs.GetInt("Outfits Unlocked For Her") + 1);
			if (PlayerPrefs.GetInt("Under13") == 0)
			{
				FlurryAndroid.logEvent("itemFJoggerPurchase");
			}
		}
		else if (selected == 11)
		{
			PlayerPrefs.SetInt("Outfit F Gothic Unlocked", 1);
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked") + 1);
			PlayerPrefs.SetInt("Outfits Unlocked For Her", PlayerPrefs.GetInt("Outfits Unlocked For Her") + 1);
			if (PlayerPrefs.GetInt("Under13") == 0)
			{
				FlurryAndroid.logEvent("itemFGothicPurchase");
			}
		}
		else if (selected == 12)
		{
			PlayerPrefs.SetInt("Outfit F School Unlocked", 1);
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked") + 1);
			PlayerPrefs.SetInt("Outfits Unlocked For Her", PlayerPrefs.GetInt("Outfits Unlocked For Her") + 1);
			if (PlayerPrefs.GetInt("Under13") == 0)
			{
				FlurryAndroid.logEvent("itemFSchoolPurchase");
			}
		}
		else if (selected == 13)
		{
			PlayerPrefs.SetInt("Outfit F Sexy Unlocked", 1);
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked") + 1);
			PlayerPrefs.SetInt("Outfits Unlocked For Her", PlayerPrefs.GetInt("Outfits Unlocked For Her") + 1);
			if (PlayerPrefs.GetInt("Under13") == 0)
			{
				FlurryAndroid.logEvent("itemFSexyPurchase");
			}
		}
		// Example: 500 diamonds and an objValue of 200 leave 300, and Diamonds Spent rises by 200.
		PlayerPrefs.SetInt("Number Of Diams", diams - tenuesObjectAtheter.objValue);
		PlayerPrefs.SetInt("Diamonds Spent", PlayerPrefs.GetInt("Diamonds Spent") + tenuesObjectAtheter.objValue);
		// Config.isFreemiumVersion picks which handler is asked whether this outfit is on sale.
		if (Config.isFreemiumVersion ? ItemsValueHandler.isOutfitOnSale(this.menuTenues01.myGOUTFITS[id]) : ItemsValueHandlerPremium.isOutfitOnSale(this.menuTenues01.myGOUTFITS[id]))
		{
			// The time test holds while fewer than 120 seconds have passed since
			// BounsLocal.judgeTime; for example judgeTime 30 and Time.time 100 give 70, so the
			// flag is reset to 0.
			if (PlayerPrefs.GetInt("BuyButNoPromoItem") == 1 && !(Time.time - BounsLocal.judgeTime >= 120))
			{
				PlayerPrefs.SetInt("BuyButNoPromoItem", 0);
			}
		}
		else if (PlayerPrefs.GetInt("BuyButNoPromoItem") == 1 && !(Time.time - BounsLocal.judgeTime >= 120))
		{
			// A non-sale purchase inside the same window marks the flag as 2 and logs once, since
			// the flag no longer equals 1 afterwards.
			PlayerPrefs.SetInt("BuyButNoPromoItem", 2);
			if (PlayerPrefs.GetInt("Under13") == 0)
			{
				FlurryAndroid.logEvent("BuyButNoPromoItem");
			}
		}
		
		if (PlayerPrefs.GetInt("BuyWithFreeCoin5min") == 1)
		{
			// State 1 moves to 2, so this event is logged at most once.
			PlayerPrefs.SetInt("BuyWithFreeCoin5min", 2);
			if (PlayerPrefs.GetInt("Under13") == 0)
			{
				FlurryAndroid.logEvent("BuyWithFreeCoin5min");
			}
		}
		
		// Returns control to the outfit menu: marks it valid again so the buy button can open a
		// popup, stops the price bar animation, clears buy mode and hides the popup.
		TenuesObjectAtheter.temp_Tenues = 1;
		this.menuTenues01.isValid = true;
		var bu = (BuyTopPriceAnim)this.priceBar.GetComponent("BuyTopPriceAnim");
		bu.stopAnimation();
		MenuTenues01.mEquipOrBuy = false;
		this.popupBuy.gameObject.SetActive(false);
	}
	
	public virtual void OnClick()
	{
		if (this.go)
		{
			if (PlayerPrefs.GetInt("Options Sound") == 1)
			{
				NGUITools.PlaySound(this.audioClip, 1f, 1f);
			}
			
			this.V1 = this.obj[0].transform.localScale;
			this.V2 = this.obj[1].transform.localScale;
			// Both objects shrink over 0.1 s by fixed offsets; only the obj[0] tween reports back,
			// calling onFinshed on this GameObject.
			this.Ts = TweenScale.Begin(this.obj[0], 0.1f, this.V1 - new Vector3(101.4f, 21, 0));
			TweenScale.Begin(this.obj[1], 0.1f, this.V2 - new Vector3(15, 15, 0));
			this.Ts.eventReceiver = this.gameObject;
			this.Ts.callWhenFinished = "onFinshed";
		}
		
		// Set false even when the click was ignored, keeping it false until outthis runs.
		this.go = false;
	}
	
	public virtual void onFinshed()
	{
		// Tweens both objects back to the scales saved in OnClick, and the obj[0] tween then calls
		// outthis to apply the purchase.
		this.Ts = TweenScale.Begin(this.obj[0], 0.1f, this.V1);
		TweenScale.Begin(this.obj[1], 0.1f, this.V2);
		this.Ts.eventReceiver = this.gameObject;
		this.Ts.callWhenFinished = "outthis";
	}
	
	public virtual void Main()
	{
	}
}
