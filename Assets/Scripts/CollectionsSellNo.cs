/*
 * Closes the sell popup. A click runs a 0.2 s shrink-and-restore tween on two parts, and its
 * finish calls outthis, which sets collectionsLoca.isValid, stops the price bar animation and
 * hides the popup.
 */
using UnityEngine;
[System.Serializable]
public class CollectionsSellNo : MonoBehaviour
{
	//here is for pop ups
	TweenScale Ts;
	Vector3 V1;
	Vector3 V2;
	bool go;
	
	public GameObject popupSell;
	//prices
	public GameObject priceBar;
	
	public CollectionsLoca collectionsLoca;
	
	public GameObject[] obj;
	
	
	
	public CollectionsSellNo()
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
		// Releasing Escape calls outthis at once and skips the animation.
		if(Input.GetKeyUp(KeyCode.Escape))
			outthis();
	}
	
	//buttons on click
	public void OnClick()
	{
		// go stays false from a click until outthis, so repeat clicks cannot restart the tween.
		if(go==true)
		{
			V1 = obj[0].transform.localScale;
			V2 = obj[1].transform.localScale;
			Ts=TweenScale.Begin(obj[0],0.2f,V1 - new Vector3(101.4f,21,0));
			TweenScale.Begin(obj[1],0.2f,V2 - new Vector3(15,15,0));
			Ts.eventReceiver = gameObject;
			Ts.callWhenFinished = "onFinshed";
			go=false;
		}
	}

	
	public void onFinshed()
	{
		Ts=TweenScale.Begin(obj[0],0.2f,V1 );
		TweenScale.Begin(obj[1],0.2f,V2);
		Ts.eventReceiver = gameObject;
		Ts.callWhenFinished = "outthis";
	}


	public void outthis()
	{
		go = true;
		collectionsLoca.isValid = true;
		BuyTopPriceAnim buyTopPriceAnim = priceBar.GetComponent("BuyTopPriceAnim")as BuyTopPriceAnim;
		buyTopPriceAnim.stopAnimation();
		popupSell.gameObject.SetActive(false);
	}
}
