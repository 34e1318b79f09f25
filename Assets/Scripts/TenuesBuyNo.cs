/*
 * Closes the outfit purchase popup without buying. After a click pulse of two objects, outthis
 * sets menuTenues01.isValid to true, stops the price bar's BuyTopPriceAnim, resets
 * MenuTenues01.mEquipOrBuy and hides the popup. Escape is not handled here.
 */
using UnityEngine;

public class TenuesBuyNo : MonoBehaviour {

		public GameObject popupBuy;
		public GameObject priceBar;
		public MenuTenues01 menuTenues01;
		public GameObject[] obj;
		
		
		private TweenScale Ts;
		
		private Vector3 V1;
		private Vector3 V2;
		
		private bool go=true;
		

		public AudioClip audioClip;
		// Use this for initialization
		public virtual void  Start (){}
		
		// Update is called once per frame
		public virtual  void  Update (){}
		
		public virtual  void  outthis ()
		{
			go=true;
			
			menuTenues01.isValid=true;
			
			
			BuyTopPriceAnim temp2=priceBar.GetComponent("BuyTopPriceAnim") as BuyTopPriceAnim;
			temp2.stopAnimation();
			// mEquipOrBuy is static, so clearing it affects every MenuTenues01 instance.
			MenuTenues01.mEquipOrBuy=false;
			popupBuy.gameObject.SetActive(false);
			
		}
		
		public virtual  void  OnClick ()
		{
			if(go){

				if(PlayerPrefs.GetInt ("Options Sound") == 1)
					NGUITools.PlaySound(audioClip, 1f, 1f);

				V1=obj[0].transform.localScale;
				V2=obj[1].transform.localScale;
				
				// Only obj[0]'s tween calls back. obj[1] shrinks by (15,15), while obj[0] shrinks
				// by (101.4,21).
				Ts= TweenScale.Begin(obj[0],0.1f,V1-new Vector3(101.4f,21f,0));
				TweenScale.Begin(obj[1],0.1f,V2-new Vector3(15f,15f,0));
				
				Ts.eventReceiver=this.gameObject;
				Ts.callWhenFinished="onFinshed";
			}
			
			// go is cleared even when the click was ignored, and only outthis sets it back.
			go=false;
		}
		
		public virtual  void  onFinshed ()
		{
			Ts=TweenScale.Begin(obj[0],0.1f,V1);
			TweenScale.Begin(obj[1],0.1f,V2);
			Ts.eventReceiver=this.gameObject;
			Ts.callWhenFinished="outthis";
			
		}
		
		public virtual void  Main (){}
}
