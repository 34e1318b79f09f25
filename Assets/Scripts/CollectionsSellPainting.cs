/*
 * Each frame this script shows either the "sell" or the "not sell" label and sprite pair,
 * depending on whether all four paintings of the collection selected in collectionsLoca are marked
 * as owned in PlayerPrefs. A click plays an optional sound and a two-step press animation on obj:
 * it shrinks, then restores, and each NGUI tween calls the next step by method name when it ends.
 * After the restore, outthis opens the sell popup and starts the price bar animation, but only if
 * the sell label is showing and collectionsLoca.isValid is true. The go flag ignores clicks while
 * the animation runs.
 */
using UnityEngine;


 [System.Serializable]
public class CollectionsSellPainting : MonoBehaviour
{
		public UILabel Sell;
		public UILabel NotSell;
		public UISprite Sells;
		public UISprite NotSellS;
		
		public GameObject popupSell;
		public GameObject priceBar;
		
		public CollectionsLoca collectionsLoca;
		
		public GameObject obj;
		/// <summary>
		/// Tween currently running on obj; kept so its finish callback can be set after Begin
		/// returns.
		/// </summary>
		private TweenScale Ts;
		/// <summary>
		/// Scale of obj captured at click time, tweened back to in onFinshed.
		/// </summary>
		private Vector3 V;
		/// <summary>
		/// True while idle; OnClick clears it and only outthis sets it again, so clicks during the
		/// 0.2 s press (0.1 s down, 0.1 s up) are ignored.
		/// </summary>
		private bool go;
		public AudioClip audioClip;
	
		public CollectionsSellPainting()
		{
			go = true;
		}
		
		/// <summary>
		/// Hides all four indicators; from the next frame Update shows one pair, but only if
		/// index_selected is 0 to 5, otherwise all four stay hidden.
		/// </summary>
		public virtual void Start ()
		{	
			Sell.enabled=false;
			NotSell.enabled=false;
			Sells.enabled=false;
			NotSellS.enabled=false;
		}
		
		/// <summary>
		/// Each branch reads the keys "Collection &lt;name&gt; &lt;i&gt; Owned" for i = 1..4 and
		/// treats only the value 1 as owned; a missing key reads as 0. Example: if key 3 of the
		/// selected collection is 0, the loop stops at i = 3 and NotSell/NotSellS are shown. The
		/// branches test different index values, so at most one runs per frame.
		/// </summary>
		public virtual void Update ()
		{
			// 0 : Les décorateurs
				if(collectionsLoca.index_selected == 0)
				{
				var complete = true;
					// Check si toute les tableaux son fini (nbr :4)
						for( var i=1;i<=4;i++)
						{
							if(PlayerPrefs.GetInt("Collection Ixmelix "+i+" Owned") != 1)
							{
								complete = false;
								break;
							}
						}
						
						// Si oui
						if(complete)
						{
								Sell.enabled=true;
								NotSell.enabled=false;
								Sells.enabled=true;
								NotSellS.enabled=false;
						}
						
						// Si non
						else
						{
								Sell.enabled=false;
								NotSell.enabled=true;
								Sells.enabled=false;
								NotSellS.enabled=true;
						}
				}
				
			// 1 : Les impressionistes
				if(collectionsLoca.index_selected == 1)
				{
				var complete = true;
					// Check si toute les tableaux son fini (nbr :4)
						for( var i=1;i<=4;i++)
						{
							if(PlayerPrefs.GetInt("Collection Vangogh "+i+" Owned") != 1)
							{
								complete = false;
								break;
							}
						}
						
						// Si oui
						if(complete)
						{
								Sell.enabled=true;
								NotSell.enabled=false;
								Sells.enabled=true;
								NotSellS.enabled=false;
						}
						
						// Si non
						else
						{
								Sell.enabled=false;
								NotSell.enabled=true;
								Sells.enabled=false;
								NotSellS.enabled=true;
						}
				}	
				
			
			// 2 : Les romanticistes
				if(collectionsLoca.index_selected == 2)
				{
				var complete = true;
					// Check si toute les tableaux son fini (nbr :4)
						for( var i=1;i<=4;i++)
						{
							if(PlayerPrefs.GetInt("Collection Delacroix "+i+" Owned") != 1)
							{
								complete = false;
								break;
							}
						}
						
						// Si oui
						if(complete)
						{
								Sell.enabled=true;
								NotSell.enabled=false;
								Sells.enabled=true;
								NotSellS.enabled=false;
						}
						
						// Si non
						else
						{
								Sell.enabled=false;
								NotSell.enabled=true;
								Sells.enabled=false;
								NotSellS.enabled=true;
						}
				}	
				
				
			// 3 : les realistes
				if(collectionsLoca.index_selected == 3)
				{
				var complete = true;
					// Check si toute les tableaux son fini (nbr :4)
						for( var i=1;i<=4;i++)
						{
							if(PlayerPrefs.GetInt("Collection Delatour "+i+" Owned") != 1)
							{
								complete = false;
								break;
							}
						}
						
						// Si oui
						if(complete)
						{
								Sell.enabled=true;
								NotSell.enabled=false;
								Sells.enabled=true;
								NotSellS.enabled=false;
						}
						
						// Si non
						else
						{
								Sell.enabled=false;
								NotSell.enabled=true;
								Sells.enabled=false;
								NotSellS.enabled=true;
						}
				}	
				
				
			// 4 : les modernistes
				if(collectionsLoca.index_selected == 4)
				{
				var complete = true;
					// Check si toute les tableaux son fini (nbr :4)
						for( var i=1;i<=4;i++)
						{
							if(PlayerPrefs.GetInt("Collection Picasso "+i+" Owned") != 1)
							{
								complete = false;
								break;
							}
						}
						
						// Si oui
						if(complete)
						{
								Sell.enabled=true;
								NotSell.enabled=false;
								Sells.enabled=true;
								NotSellS.enabled=false;
						}
						
						// Si non
						else
						{
								Sell.enabled=false;
								NotSell.enabled=true;
								Sells.enabled=false;
								NotSellS.enabled=true;
						}
				}	
			
			
			// 5 : les renasceantistes
				if(collectionsLoca.index_selected == 5)
				{
				var complete = true;
					// Check si toute les tableaux son fini (nbr :4)
						for( var i=1;i<=4;i++)
						{
							if(PlayerPrefs.GetInt("Collection Bruegel "+i+" Owned") != 1)
							{
								complete = false;
								break;
							}
						}
						
						// Si oui
						if(complete)
						{
								Sell.enabled=true;
								NotSell.enabled=false;
								Sells.enabled=true;
								NotSellS.enabled=false;
						}
						
						// Si non
						else
						{
								Sell.enabled=false;
								NotSell.enabled=true;
								Sells.enabled=false;
								NotSellS.enabled=true;
						}
				}
				
		}

		/// <summary>
		/// Sound plays only when the "Options Sound" preference is exactly 1.
		/// </summary>
		public virtual void  OnClick ()
		{
			if (go)
			{
				if(PlayerPrefs.GetInt("Options Sound")==1)
				NGUITools.PlaySound(audioClip);
			
				V=obj.transform.localScale;
				// Shrinks x and y by 0.3 over 0.1 s, e.g. (1,1,1) goes to (0.7,0.7,1); z is
				// unchanged.
				Ts = TweenScale.Begin(obj, 0.1f, V-new Vector3(0.3f,0.3f,0) ) ;
				Ts.eventReceiver = gameObject;
				// NGUI calls this method on eventReceiver by name when the tween ends, so the name
				// string must match the method name exactly.
				Ts.callWhenFinished = "onFinshed";
				go = false;			
			}
		}
		
		/// <summary>
		/// Second half of the press: scales obj back to V, then chains to outthis.
		/// </summary>
		public virtual void onFinshed()
		{
			Ts = TweenScale.Begin(obj, 0.1f, V) ;
			Ts.eventReceiver = gameObject;
			Ts.callWhenFinished = "outthis";
		}
		
		public virtual void outthis()
		{
			
			// Clicks are enabled again before the sell check, so pressing while "not sell" is
			// shown leaves the button usable.
			go = true;

			 // Sell.enabled comes from Update's ownership check, so the popup opens only for a
			 // complete collection.
			 if(Sell.enabled &&  collectionsLoca.isValid )
 				{
 				// Clearing isValid stops the popup from opening twice; CollectionsSellYes sets it
 				// back to true after a sale.
 				collectionsLoca.isValid = false;
	 				popupSell.gameObject.SetActive(true);
				 	// Gets BuyTopPriceAnim by its type name; playAnimation starts the price bar
				 	// shown with the popup.
				 	var r = priceBar.GetComponent("BuyTopPriceAnim") as BuyTopPriceAnim;
					r.playAnimation();

 				}
		}
}
