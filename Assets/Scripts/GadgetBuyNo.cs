/*
 * Cancel button of the gadget buy popup. A click, or the Android back key through Update, plays an
 * optional sound and squashes and restores obj[0] and obj[1]. When the animation ends, outthis
 * sets gadgetWords.isValid back to true, stops the price bar animation and hides popupBuy.
 */
using UnityEngine;


 [System.Serializable]
public class GadgetBuyNo : MonoBehaviour
{

		 public GameObject popupBuy;
		 public GameObject priceBar;
		
		public GadgetWords gadgetWords;
		
		 public GameObject[] obj;
		 private TweenScale Ts;
		 private Vector3 V1;
		 private Vector3 V2;
		 private bool go;
		
		public AudioClip audioClip;
	
		 public GadgetBuyNo()
		{
			go = true;
		}
		
		
		 public virtual void Start ()
		{	
			
		}
		
		 public virtual void Update ()
		{
		
			 // Escape is handled only on Android and goes through OnClick, so the same go check
			 // applies.
			 if (Application.platform==RuntimePlatform.Android
		            && Input.GetKeyUp(KeyCode.Escape))   OnClick();
	
		}
		
		public virtual void outthis()
		{
			go = true;
			// Restoring isValid lets the gadget buy popup be opened again after cancelling.
			gadgetWords.isValid = true;
			 	BuyTopPriceAnim r = priceBar.GetComponent("BuyTopPriceAnim") as BuyTopPriceAnim;
				r.stopAnimation();
			popupBuy.gameObject.SetActive(false);

		}
		
		 public virtual void OnClick ()
		{
			if (go)
			{
			if(PlayerPrefs.GetInt("Options Sound")==1)
			NGUITools.PlaySound(audioClip);
			
			V1=obj[0].transform.localScale;
			V2=obj[1].transform.localScale;
			Ts = TweenScale.Begin(obj[0], 0.1f, V1-new Vector3(101.4f,21,0) ) ;
			TweenScale.Begin(obj[1], 0.1f, V2-new Vector3(15,15,0) ) ;
			Ts.eventReceiver = gameObject;
			Ts.callWhenFinished = "onFinshed";
			}
			// Set after the if, so go is false after every click; only outthis sets it back to
			// true.
			go = false;
			}
		
		 public virtual void  onFinshed ()
		{
			Ts = TweenScale.Begin(obj[0], 0.1f, V1) ;
			TweenScale.Begin(obj[1], 0.1f, V2) ;
			Ts.eventReceiver = gameObject;
			Ts.callWhenFinished = "outthis";
		}
}
