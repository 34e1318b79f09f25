/*
 * Closes the bonus purchase popup. A click plays a press effect that shrinks two objects and then
 * restores them; outthis then marks bounsLocal valid, stops the price bar animation and hides the
 * popup. Escape calls outthis directly.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;


[System.Serializable]
public class BonusBuyNo : MonoBehaviour
{
	public GameObject popupBuy;
	public GameObject priceBar;
	public BounsLocal bounsLocal;
	public GameObject[] obj;
	TweenScale Ts;
	Vector3 V1;
	Vector3 V2;
	bool go = true;
	public AudioClip audioClip;
	
	
	public void  Start (){
	}
	
	public void  Update (){
		if (Input.GetKeyUp(KeyCode.Escape))
		{
		outthis();
		}
	}
	
	public  void outthis()
	{
	go = true;
	bounsLocal.isValid = true;
	BuyTopPriceAnim priceBarAnim = priceBar.GetComponent("BuyTopPriceAnim") as BuyTopPriceAnim;
	priceBarAnim.stopAnimation();
	popupBuy.gameObject.SetActive(false);
	}
	
	public void  OnClick ()
	{
      if(go)
      {
        if(PlayerPrefs.GetInt("Options Sound")== 1){
		  NGUITools.PlaySound(audioClip, 1f, 1f);
		 }
		V1= obj[0].transform.localScale;
	    V2= obj[1].transform.localScale;
	
	    // V1 and V2 are the scales that onFinshed restores. The go flag stops a second click from
	    // capturing the shrunken scale. For example, obj[1] at (100,100,1) shrinks to (85,85,1)
	    // and then returns to (100,100,1).
	    Ts = TweenScale.Begin((obj[0]), 0.1f, V1-new Vector3(101.4f,21,0));
	    TweenScale.Begin((obj[1]), 0.1f, V2-new Vector3(15f,15,0));
	    Ts.eventReceiver = gameObject;
	    Ts.callWhenFinished = "onFinshed";
	 }
	    
	  go = false;
	}
	
	public void  onFinshed (){
		 Ts = TweenScale.Begin((obj[0]), 0.1f, V1);
	     TweenScale.Begin((obj[1]), 0.1f, V2);
	     Ts.eventReceiver = gameObject;
	     Ts.callWhenFinished = "outthis";
	}
}
