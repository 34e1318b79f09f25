/*
 * Buy button for a skill. A click plays an optional sound and a press animation; when it ends,
 * outthis opens the buy popup, but only if compentences.isValid and compentences.can are both
 * true, and it clears isValid. The skill comes from compentences.mySKILLS at index_selected. Its
 * sale price, or else its regular price, is taken from ItemsValueHandler or
 * ItemsValueHandlerPremium, depending on Config.isFreemiumVersion. The price is written, with
 * spacing, into the label on "Label_PopupPrice".
 */
using UnityEngine;


 [System.Serializable]
public class CompetencesButton : MonoBehaviour
{
		 private SKILLS id;
		
		 public Compentences compentences;
		 public GameObject popupBuy;
		 public GameObject priceBar;
		
		
		 /// <summary>
		 /// Overwritten each time the popup opens, so a value set in the inspector lasts only until
		 /// the first purchase prompt.
		 /// </summary>
		 public int objValue;
		
		 public GameObject obj;
		 private TweenScale Ts;
		 private Vector3 V;
		 private bool go;
		
		 public AudioClip audioClip;
	
		 public CompetencesButton()
		{
			go = true;
		}
		
		
		 public virtual void Start ()
		{	
			
		}
		
		 public virtual void Update ()
		{
		
		}
		
		
		 public virtual void outthis()
		{
			go = true;
			
			if(compentences.isValid && compentences.can  )
	 			{
	 			
	 			compentences.isValid = false;
	 			
	 			id = compentences.mySKILLS[compentences.index_selected];
	 			
	 				// The popup is made active before the lookup below because GameObject.Find
	 				// returns only active objects.
	 				popupBuy.gameObject.SetActive(true);
	
				 	GameObject g = GameObject.Find("Label_PopupPrice");
	 				UILabel l = g.GetComponent("UILabel") as UILabel; 			
 
	 				//For Freemium Versions:
 
	 				if(Config.isFreemiumVersion)
	 				{
	 					if(ItemsValueHandler.isSkillOnSale(id))
		 				{
		 					objValue = ItemsValueHandler.getSkillSale(id);
		 				}
		 			else
		 				{
		 					objValue = ItemsValueHandler.getSkillPrice(id);
		 				}
	 				}
	 				
	 				else
	 				{
	 					if(ItemsValueHandlerPremium.isSkillOnSale(id))
		 				{
		 					objValue = ItemsValueHandlerPremium.getSkillSale(id);
		 				}
		 			else
		 				{
		 					objValue = ItemsValueHandlerPremium.getSkillPrice(id);
		 				}
	 				}
	 				
					l.text = TextFormattingTools.SpacingNumbers(objValue);
				 	
				 	BuyTopPriceAnim r = priceBar.GetComponent("BuyTopPriceAnim") as BuyTopPriceAnim;
				 	r.playAnimation();

 				}
							
		}
		
		 public virtual void OnClick ()
		{
			if (go)
			{
			if(PlayerPrefs.GetInt("Options Sound")==1)
			NGUITools.PlaySound(audioClip);
		
			V=obj.transform.localScale;
			Ts = TweenScale.Begin(obj, 0.1f, V-new Vector3(0.3f,0.3f,0) ) ;
			Ts.eventReceiver = gameObject;
			Ts.callWhenFinished = "onFinshed";
			go = false;
			}
			}
		
		 public virtual void  onFinshed ()
		{
			Ts = TweenScale.Begin(obj, 0.1f, V) ;
			Ts.eventReceiver = gameObject;
			Ts.callWhenFinished = "outthis";
		}
}
