/*
 * After the click pulse, outthis buys the skill at compentences.index_selected if the saved
 * diamond count covers its skillPrice. It then updates analytics flags, closes the popup and
 * clears the skill's promotion if it was on sale. The premium and freemium paths differ only in
 * which class answers isSkillOnSale.
 */
using UnityEngine;

public class SkillBuyYes : MonoBehaviour {


		public Compentences compentences;
		public CompetencesButton competencesButton;
		public GameObject popupBuy;
		public GameObject priceBar;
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
			int index_selected=compentences.index_selected;
			int temp =PlayerPrefs.GetInt("Number Of Diams");
			// The check compares against skillPrice, while the balance is reduced by
			// competencesButton.objValue and Diamonds Spent grows by skillPrice. Example: 50
			// diamonds and a price of 40 pass; 30 diamonds skip the purchase, but the popup still
			// closes.
			if(temp>=compentences.skillPrice[index_selected]){
				PlayerPrefs.SetInt("Number Of Diams",temp -competencesButton.objValue);
				PlayerPrefs.SetInt(compentences.skillNamestr[index_selected],1);
				PlayerPrefs.SetInt("Diamonds Spent",PlayerPrefs.GetInt("Diamonds Spent")+compentences.skillPrice[index_selected]);
				
				PlayerPrefs.SetInt(compentences.skillNamestr[index_selected],1);
				
				compentences.change=true;

				//add flurry-------------------
				if(!Config.isFreemiumVersion)
				{
					// If BuyButNoPromoItem is 1 and fewer than 120 seconds have passed since
					// BounsLocal.judgeTime, buying a skill on sale sets the flag to 0. Buying one
					// not on sale sets it to 2 and logs the event unless Under13 is nonzero.
					if(ItemsValueHandlerPremium.isSkillOnSale(compentences.mySKILLS[compentences.index_selected])){
						if(PlayerPrefs.GetInt("BuyButNoPromoItem")==1 && Time.time-BounsLocal.judgeTime < 120){
							PlayerPrefs.SetInt("BuyButNoPromoItem",0);
						}
					}
					else{
						if(PlayerPrefs.GetInt("BuyButNoPromoItem")==1 && Time.time-BounsLocal.judgeTime < 120){
							PlayerPrefs.SetInt("BuyButNoPromoItem",2);
							if(PlayerPrefs.GetInt("Under13")==0)
								FlurryAndroid.logEvent("BuyButNoPromoItem");
						}
					}
				}
				else
				{
					if(ItemsValueHandler.isSkillOnSale(compentences.mySKILLS[compentences.index_selected])){
						if(PlayerPrefs.GetInt("BuyButNoPromoItem")==1 && Time.time-BounsLocal.judgeTime < 120){
							PlayerPrefs.SetInt("BuyButNoPromoItem",0);
						}
					}
					else{
						if(PlayerPrefs.GetInt("BuyButNoPromoItem")==1 && Time.time-BounsLocal.judgeTime < 120){
							PlayerPrefs.SetInt("BuyButNoPromoItem",2);
							if(PlayerPrefs.GetInt("Under13")==0)
								FlurryAndroid.logEvent("BuyButNoPromoItem");
						}
					}
				}

				//add flurry-------------------
				if(PlayerPrefs.GetInt("BuyWithFreeCoin5min")==1){

						// A flag of 1 becomes 2 on a successful purchase, so this event is logged
						// only once until the flag is set back to 1.
						PlayerPrefs.SetInt("BuyWithFreeCoin5min",2);
						if(PlayerPrefs.GetInt("Under13")==0)
							FlurryAndroid.logEvent("BuyWithFreeCoin5min");
					
				}
			}
			
			// These steps run whether or not the purchase went through, so the popup closes in
			// both cases.
			compentences.isValid=true;
			
			
			BuyTopPriceAnim temp2=priceBar.GetComponent("BuyTopPriceAnim") as BuyTopPriceAnim;
			temp2.stopAnimation();
			popupBuy.gameObject.SetActive(false);


			// The promotion is removed for a skill on sale even when the balance was too low to
			// buy it.
			if(!Config.isFreemiumVersion)
			{
				if(ItemsValueHandlerPremium.isSkillOnSale(compentences.mySKILLS[compentences.index_selected]))
					compentences.removePromo();
			}
			else
			{
				if(ItemsValueHandler.isSkillOnSale(compentences.mySKILLS[compentences.index_selected]))
					compentences.removePromo();
			}
		}
		
		public virtual  void  OnClick ()
		{
			
			if(go){

				if(PlayerPrefs.GetInt ("Options Sound") == 1)
					NGUITools.PlaySound(audioClip, 1f, 1f);
				V1=obj[0].transform.localScale;
				V2=obj[1].transform.localScale;
				
				// Same pulse as the cancel button: obj[0] drives the callback and obj[1] follows
				// without one.
				Ts= TweenScale.Begin(obj[0],0.1f,V1-new Vector3(101.4f,21f,0));
				TweenScale.Begin(obj[1],0.1f,V2-new Vector3(15f,15f,0));
				
				Ts.eventReceiver=this.gameObject;
				Ts.callWhenFinished="onFinshed";
			}
			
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
