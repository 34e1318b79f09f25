/*
 * Drives a purchase button for a bonus. A click plays the sound when "Options Sound" is 1, shrinks
 * obj by 0.3 on x and y over 0.1 seconds, grows it back, and then opens the buy popup. The popup
 * shows the price of the bonus at bounsLocal.index_selected, using the sale price when one
 * applies. go blocks further clicks from the press until outthis runs.
 */
using System;
using UnityEngine;

[Serializable]
public class CLock : MonoBehaviour
{
    public GameObject popupBuy;
    public GameObject priceBar;
    public BounsLocal bounsLocal;
    public BONUS id;
    public int objValue;
    public GameObject obj;
    private TweenScale Ts;
    private Vector3 V;
    private bool go;
    public AudioClip audioClip;

    public CLock()
    {
        this.go = true;
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    /// <summary>
    /// Called by name when the grow-back tween ends. It re-enables clicks first, then opens the
    /// popup only if bounsLocal.isValid, clearing that flag so one valid selection opens the popup
    /// once.
    /// </summary>
    public void outthis()
    {
        this.go = true;
        if (this.bounsLocal.isValid)
        {
            this.bounsLocal.isValid = false;
            id = this.bounsLocal.myBONUS[this.bounsLocal.index_selected];
            // Activated before the label lookup below, since GameObject.Find returns only active
            // objects.
            this.popupBuy.gameObject.SetActive(true);
            GameObject txtPrice = GameObject.Find("Label_PopupPrice");
            UILabel ui = txtPrice.GetComponent("UILabel") as UILabel;
            // Config.isFreemiumVersion picks which price handler is asked; within each, the sale
            // price is used when the bonus is on sale.
            if (Config.isFreemiumVersion)
            {
                if (ItemsValueHandler.isBonusOnSale(id)) objValue = ItemsValueHandler.getBonusSale(id);
                else objValue = ItemsValueHandler.getBonusPrice(id);
            }
            else
            {
                if (ItemsValueHandlerPremium.isBonusOnSale(id)) objValue = ItemsValueHandlerPremium.getBonusSale(id);
                else objValue = ItemsValueHandlerPremium.getBonusPrice(id);
            }
            // objValue keeps the price last shown, in a public field.
            ui.text = TextFormattingTools.SpacingNumbers(objValue);
            BuyTopPriceAnim priceBarAnim = priceBar.GetComponent("BuyTopPriceAnim") as BuyTopPriceAnim;
            priceBarAnim.playAnimation();
        }
    }

    public void OnClick()
    {
        if (this.go)
        {
            if (PlayerPrefs.GetInt("Options Sound") == 1)
                NGUITools.PlaySound(audioClip, 1f, 1f);
            V = this.obj.transform.localScale;
            Ts = TweenScale.Begin(this.obj, 0.1f, V - new Vector3(0.3f, 0.3f, 0));
            Ts.eventReceiver = this.gameObject;
            Ts.callWhenFinished = "onFinshed";
            // go stays false through both tweens until outthis sets it back.
            this.go = false;
        }
    }

    public void onFinshed()
    {
        Ts = TweenScale.Begin(this.obj, 0.1f, V);
        Ts.eventReceiver = this.gameObject;
        Ts.callWhenFinished = "outthis";
    }
}
