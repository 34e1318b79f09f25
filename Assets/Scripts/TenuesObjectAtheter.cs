/*
 * Drives the buy and equip button panel of the outfit menu and opens the purchase popup. Every
 * frame Update copies the selection from MenuTenues01, the diamond count, the worn outfits and 14
 * unlock flags out of PlayerPrefs, then shows one set of buttons by setting alphas. A click runs a
 * shrink-and-restore tween on three objects, after which outthis checks that a locked, affordable
 * outfit is selected, stores its current price in objValue, opens the popup and starts the price
 * bar animation. TenuesBuyYes later charges objValue and sets MenuTenues01.isValid back to true.
 */
using System;
using UnityEngine;
 
[System.Serializable]
public class TenuesObjectAtheter : MonoBehaviour
{
	/// <summary>
	/// Six buttons and six labels are expected, since indices 0 to 5 are addressed directly in
	/// Update.
	/// </summary>
	public UISprite[] button;
	public UILabel[] labelButton;
	private int mCurrent;
	private int fCurrent;
	/// <summary>
	/// Per-outfit unlock flags indexed like myOUTFITS, refreshed from PlayerPrefs every frame.
	/// </summary>
	private int[] unlocked;
	public MenuTenues01 menuTenues;
    private int diamonds;
    /// <summary>
    /// These starting values are replaced in Start by prices from the active price handler.
    /// </summary>
    private int[] price = new[]{0, 200, 100, 2000, 400, 200, 400, 0, 100, 400, 200, 2000, 400, 200};
    private int index_selected;
	/// <summary>
	/// Static; TenuesBuyYes sets it to 1 after a purchase.
	/// </summary>
	public static int temp_Tenues;
	public OUTFITS id;
	private TweenScale Ts;
	private Vector3[] V = new Vector3[3];
	private bool go = true;
	public AudioClip audioClip;
	public GameObject popupBuy;
	/// <summary>
	/// Price chosen when the popup opens, the sale price if the outfit is on sale; TenuesBuyYes
	/// charges exactly this amount.
	/// </summary>
	public int objValue;
	public GameObject priceBar;
	/// <summary>
	/// Indices 0–6 are male outfits and 7–13 female, the same order as the unlock keys and
	/// MenuTenues01.index_selected.
	/// </summary>
	public OUTFITS[] myOUTFITS = new OUTFITS[14];
	public GameObject[] obj;
	
	public virtual void Start()
	{
		myOUTFITS[0] = global::OUTFITS.OUTFIT_M_ROBBER;
		myOUTFITS[1] = global::OUTFITS.OUTFIT_M_SANTACLAUS;
		myOUTFITS[2] = global::OUTFITS.OUTFIT_M_STUDENT;
		myOUTFITS[3] = global::OUTFITS.OUTFIT_M_HITECH;
		myOUTFITS[4] = global::OUTFITS.OUTFIT_M_ROBIN;
		myOUTFITS[5] = global::OUTFITS.OUTFIT_M_GANGSTER;
		myOUTFITS[6] = global::OUTFITS.OUTFIT_M_FOX;
		myOUTFITS[7] = global::OUTFITS.OUTFIT_F_ROBBER;
		myOUTFITS[8] = global::OUTFITS.OUTFIT_F_SECRET;
		myOUTFITS[9] = global::OUTFITS.OUTFIT_F_DAVIS;
		myOUTFITS[10] = global::OUTFITS.OUTFIT_F_JOGGER;
		myOUTFITS[11] = global::OUTFITS.OUTFIT_F_GOTHIC;
		myOUTFITS[12] = global::OUTFITS.OUTFIT_F_SCHOOL;
		myOUTFITS[13] = global::OUTFITS.OUTFIT_F_SEXY;
		// Config.isFreemiumVersion picks which handler supplies all 14 prices.
		for (int i = 0; i < 14; i++)
		{
			if (Config.isFreemiumVersion)
			{
				price[i] = ItemsValueHandler.getOutfitPrice(myOUTFITS[i]);
				continue;
			}
			
			price[i] = ItemsValueHandlerPremium.getOutfitPrice(myOUTFITS[i]);
		}
		
		this.fCurrent = PlayerPrefs.GetInt("Outfit F Current");
		// An unset female outfit key reads 0, which is a male index, so it is defaulted to 7, the
		// first female outfit.
		if (this.fCurrent == 0)
		{
			PlayerPrefs.SetInt("Outfit F Current", 7);
		}
		
		this.mCurrent = PlayerPrefs.GetInt("Outfit M Current");
		if (this.mCurrent == 0)
		{
			PlayerPrefs.SetInt("Outfit M Current", 0);
		}
		
		// Created here so that Update can write into it from the first frame.
		this.unlocked = new int[14];
	}
	
	public virtual void Update()
	{
		this.index_selected = this.menuTenues.index_selected;
		this.diamonds = PlayerPrefs.GetInt("Number Of Diams");
		this.mCurrent = PlayerPrefs.GetInt("Outfit M Current");
		this.fCurrent = PlayerPrefs.GetInt("Outfit F Current");
		this.unlocked[0] = PlayerPrefs.GetInt("Outfit M Robber Unlocked");
		this.unlocked[1] = PlayerPrefs.GetInt("Outfit M Santaclaus Unlocked");
		this.unlocked[2] = PlayerPrefs.GetInt("Outfit M Student Unlocked");
		this.unlocked[3] = PlayerPrefs.GetInt("Outfit M Hitech Unlocked");
		this.unlocked[4] = PlayerPrefs.GetInt("Outfit M Robin Unlocked");
		this.unlocked[5] = PlayerPrefs.GetInt("Outfit M Gangster Unlocked");
		this.unlocked[6] = PlayerPrefs.GetInt("Outfit M Fox Unlocked");
		this.unlocked[7] = PlayerPrefs.GetInt("Outfit F Robber Unlocked");
		this.unlocked[8] = PlayerPrefs.GetInt("Outfit F Secret Unlocked");
		this.unlocked[9] = PlayerPrefs.GetInt("Outfit F Davis Unlocked");
		this.unlocked[10] = PlayerPrefs.GetInt("Outfit F Jogger Unlocked");
		this.unlocked[11] = PlayerPrefs.GetInt("Outfit F Gothic Unlocked");
		this.unlocked[12] = PlayerPrefs.GetInt("Outfit F School Unlocked");
		this.unlocked[13] = PlayerPrefs.GetInt("Outfit F Sexy Unlocked");
		// Indices 0 and 7 are handled as owned without reading their unlock flags: button 2 is
		// shown, plus button 5 when that outfit is worn or button 3 otherwise.
		if (this.index_selected == 0 || this.index_selected == 7)
		{
			for (int w = 0; w < 6; w++)
			{
				this.button[w].alpha = 0;
				this.labelButton[w].alpha = 0;
			}
			
			this.button[2].alpha = 1;
			this.labelButton[2].alpha = 1;
			if (this.mCurrent == this.index_selected || this.fCurrent == this.index_selected)
			{
				this.button[5].alpha = 1;
				this.labelButton[5].alpha = 1;
			}
			else
			{
				this.button[3].alpha = 1;
				this.labelButton[3].alpha = 1;
			}
		}
		else
		{
			for (int w = 0; w < 6; w++)
			{
				this.button[w].alpha = 0;
				this.labelButton[w].alpha = 0;
			}
			
			// Unlocked outfits get the same owned layout as the two default outfits.
			if (this.unlocked[this.index_selected] == 1)
			{
				this.button[2].alpha = 1;
				this.labelButton[2].alpha = 1;
				if (this.mCurrent == this.index_selected || this.fCurrent == this.index_selected)
				{
					this.button[5].alpha = 1;
					this.labelButton[5].alpha = 1;
				}
				else
				{
					this.button[3].alpha = 1;
					this.labelButton[3].alpha = 1;
				}
			}
			else
			{
				int objPrice;
				objPrice = 0;
				// The sale price replaces the regular one whenever the outfit is on sale.
				if (Config.isFreemiumVersion)
				{
					objPrice = (!ItemsValueHandler.isOutfitOnSale(myOUTFITS[this.index_selected]) ? ItemsValueHandler.getOutfitPrice(myOUTFITS[this.index_selected]) : ItemsValueHandler.getOutfitSale(myOUTFITS[this.index_selected]));
				}
				else
				{
					objPrice = (!ItemsValueHandlerPremium.isOutfitOnSale(myOUTFITS[this.index_selected]) ? ItemsValueHandlerPremium.getOutfitPrice(myOUTFITS[this.index_selected]) : ItemsValueHandlerPremium.getOutfitSale(myOUTFITS[this.index_selected]));
				}
				
				// Example: 150 diamonds against a price of 200 show button 1 instead of button 0;
				// button 4 is shown either way.
				if (this.diamonds >= objPrice)
				{
					this.button[0].alpha = 1;
					this.labelButton[0].alpha = 1;
					this.button[4].alpha = 1;
					this.labelButton[4].alpha = 1;
				}
				else
				{
					this.button[1].alpha = 1;
					this.labelButton[1].alpha = 1;
					this.button[4].alpha = 1;
					this.labelButton[4].alpha = 1;
				}
			}
			
			// Once an on-sale outfit is owned, the menu is asked to remove its promotion; this
			// repeats every frame while that holds.
			if (this.unlocked[this.index_selected] != 0)
			{
				if (Config.isFreemiumVersion ? ItemsValueHandler.isOutfitOnSale(this.menuTenues.myGOUTFITS[this.index_selected]) : ItemsValueHandlerPremium.isOutfitOnSale(this.menuTenues.myGOUTFITS[this.index_selected]))
				{
					this.menuTenues.removePromo();
				}
			}
		}
	}
	
	public virtual void outthis()
	{
		this.go = true;
		// isValid is false while a popup is open, so a second press cannot open another; outfits
		// currently worn are skipped.
		if (this.menuTenues.isValid && this.mCurrent != this.index_selected && this.fCurrent != this.index_selected)
		{
			int objPrice;
			objPrice = 0;
			if (Config.isFreemiumVersion)
			{
				objPrice = (!ItemsValueHandler.isOutfitOnSale(myOUTFITS[this.index_selected]) ? ItemsValueHandler.getOutfitPrice(myOUTFITS[this.index_selected]) : ItemsValueHandler.getOutfitSale(myOUTFITS[this.index_selected]));
			}
			else
			{
				objPrice = (!ItemsValueHandlerPremium.isOutfitOnSale(myOUTFITS[this.index_selected]) ? ItemsValueHandlerPremium.getOutfitPrice(myOUTFITS[this.index_selected]) : ItemsValueHandlerPremium.getOutfitSale(myOUTFITS[this.index_selected]));
			}
			
			if (this.unlocked[this.index_selected] == 0 && this.diamonds >= objPrice)
			{
				// Cleared here and set back to true by TenuesBuyYes after the purchase.
				this.menuTenues.isValid = false;
				this.id = this.menuTenues.myGOUTFITS[this.index_selected];
				this.popupBuy.gameObject.SetActive(true);
				MenuTenues01.mEquipOrBuy = true;
				// The price label is looked up by name in the scene each time the popup opens.
				var objLabel = GameObject.Find("Label_PopupPrice");
				var uiLabel = (UILabel)objLabel.GetComponent("UILabel");
				if (Config.isFreemiumVersion)
				{
					if (ItemsValueHandler.isOutfitOnSale(this.id))
					{
						this.objValue = ItemsValueHandler.getOutfitSale(this.id);
					}
					else
					{
						this.objValue = ItemsValueHandler.getOutfitPrice(this.id);
					}
				}
				else
				{
					if (ItemsValueHandlerPremium.isOutfitOnSale(this.id))
					{
						this.objValue = ItemsValueHandlerPremium.getOutfitSale(this.id);
					}
					else
					{
						this.objValue = ItemsValueHandlerPremium.getOutfitPrice(this.id);
					}
				}
				
				// Shows the same value that TenuesBuyYes will charge.
				uiLabel.text = TextFormattingTools.SpacingNumbers(this.objValue);
				var bu = (BuyTopPriceAnim)this.priceBar.GetComponent("BuyTopPriceAnim");
				bu.playAnimation();
			}
		}
	}
	
	public virtual void OnClick()
	{
		if (this.go)
		{
			if (PlayerPrefs.GetInt("Options Sound") == 1)
			{
				NGUITools.PlaySound(this.audioClip, 1f, 1f);
			}
			
			for (int j = 0; j < 3; j++)
			{
				this.V[j] = this.obj[j].transform.localScale;
				// Each of obj[0], obj[1] and obj[2] shrinks by 0.3 on x and y over 0.1 s; the
				// scales saved in V are restored in onFinshed.
				this.Ts = TweenScale.Begin(this.obj[j], 0.1f, this.V[j] - new Vector3(0.3f, 0.3f, 0));
				this.Ts.eventReceiver = this.gameObject;
				this.Ts.callWhenFinished = "onFinshed";
			}
		}
		
		this.go = false;
	}
	
	public virtual void onFinshed()
	{
		for (int j = 0; j < 3; j++)
		{
			// Restores the saved scales and sets outthis as the callback, so the popup logic runs
			// after the press animation.
			this.Ts = TweenScale.Begin(this.obj[j], 0.1f, this.V[j]);
			this.Ts.eventReceiver = this.gameObject;
			this.Ts.callWhenFinished = "outthis";
		}
	}
	
	public virtual void Main()
	{
	}
}
