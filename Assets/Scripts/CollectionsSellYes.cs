/*
 * Confirms the sale of a collection. A click squashes obj[0] and obj[1] and springs them back,
 * then outthis adds diamonds and resets the four owned flags of the collection picked by the
 * static CollectionsLoca.id. Rewards rise with id: 500, 1000, 2000, 3000 and 4000 for ids 0 to 4,
 * and 5000 for any other id. Each sale also adds 1 to "Collections Sold" and adds the same reward
 * to "Diamonds Earned Selling Collections". Finally it sets coll.isValid back to true, stops the
 * price bar, hides the popup and calls two refresh methods on coll.
 */
using UnityEngine;

 [System.Serializable]
public class CollectionsSellYes : MonoBehaviour
{
     	public GameObject popupSell;
		public GameObject priceBar;
	
	public CollectionsLoca coll;
	
		/// <summary>
		/// Must hold at least two objects; OnClick and onFinshed use obj[0] and obj[1] directly.
		/// </summary>
		public GameObject[] obj;
		private TweenScale Ts;
		private Vector3 V1;
		private Vector3 V2;
		/// <summary>
		/// Cleared on click and set again in outthis, so a second click during the 0.4 s animation
		/// cannot pay out twice.
		/// </summary>
		private bool go;
	
	
	
		public CollectionsSellYes()
		{
			go = true;
		}
		
		public virtual void Start ()
		{	
			
			
		}
		
		public virtual void Update ()
		{
	
		}

		
		/// <summary>
		/// The collection comes from the static CollectionsLoca.id, not from coll.index_selected.
		/// </summary>
		public virtual void outthis()
		{
			go = true;
		
						// Ownership is not read again here; CollectionsSellPainting opens this
						// popup only when the selected collection's four flags are 1.
						if(CollectionsLoca.id == 0)
						{
							// Reads then writes the balance, e.g. 1200 diamonds becomes 1700 when
							// collection 0 is sold.
							PlayerPrefs.SetInt("Number Of Diams" , PlayerPrefs.GetInt("Number Of Diams") + 500);
							// Setting the flags to 0 makes CollectionsSellPainting show "not sell"
							// for this collection on the next frame.
							PlayerPrefs.SetInt("Collection Ixmelix 1 Owned" , 0);
							PlayerPrefs.SetInt("Collection Ixmelix 2 Owned" , 0);
							PlayerPrefs.SetInt("Collection Ixmelix 3 Owned" , 0);
							PlayerPrefs.SetInt("Collection Ixmelix 4 Owned" , 0);
							PlayerPrefs.SetInt("Collections Sold", PlayerPrefs.GetInt("Collections Sold")+1);
							PlayerPrefs.SetInt("Diamonds Earned Selling Collections", PlayerPrefs.GetInt("Diamonds Earned Selling Collections")+500);

						}
						else if(CollectionsLoca.id == 1)
						{
							PlayerPrefs.SetInt("Number Of Diams" , PlayerPrefs.GetInt("Number Of Diams") + 1000);
							PlayerPrefs.SetInt("Collection Vangogh 1 Owned" , 0);
							PlayerPrefs.SetInt("Collection Vangogh 2 Owned" , 0);
							PlayerPrefs.SetInt("Collection Vangogh 3 Owned" , 0);
							PlayerPrefs.SetInt("Collection Vangogh 4 Owned" , 0);
							PlayerPrefs.SetInt("Collections Sold", PlayerPrefs.GetInt("Collections Sold")+1);
							PlayerPrefs.SetInt("Diamonds Earned Selling Collections", PlayerPrefs.GetInt("Diamonds Earned Selling Collections")+1000);
						}
						else if(CollectionsLoca.id == 2)
						{
							PlayerPrefs.SetInt("Number Of Diams" , PlayerPrefs.GetInt("Number Of Diams") + 2000);
							PlayerPrefs.SetInt("Collection Delacroix 1 Owned" , 0);
							PlayerPrefs.SetInt("Collection Delacroix 2 Owned" , 0);
							PlayerPrefs.SetInt("Collection Delacroix 3 Owned" , 0);
							PlayerPrefs.SetInt("Collection Delacroix 4 Owned" , 0);							
							PlayerPrefs.SetInt("Collections Sold", PlayerPrefs.GetInt("Collections Sold")+1);
							PlayerPrefs.SetInt("Diamonds Earned Selling Collections", PlayerPrefs.GetInt("Diamonds Earned Selling Collections")+2000);
						}
						else if(CollectionsLoca.id == 3)
						{
							PlayerPrefs.SetInt("Number Of Diams" , PlayerPrefs.GetInt("Number Of Diams") + 3000);
							PlayerPrefs.SetInt("Collection Delatour 1 Owned" , 0);
							PlayerPrefs.SetInt("Collection Delatour 2 Owned" , 0);
							PlayerPrefs.SetInt("Collection Delatour 3 Owned" , 0);
							PlayerPrefs.SetInt("Collection Delatour 4 Owned" , 0);
							PlayerPrefs.SetInt("Collections Sold", PlayerPrefs.GetInt("Collections Sold")+1);
							PlayerPrefs.SetInt("Diamonds Earned Selling Collections", PlayerPrefs.GetInt("Diamonds Earned Selling Collections")+3000);
						}
						else if(CollectionsLoca.id == 4)
						{
							PlayerPrefs.SetInt("Number Of Diams" , PlayerPrefs.GetInt("Number Of Diams") + 4000);
							PlayerPrefs.SetInt("Collection Picasso 1 Owned" , 0);
							PlayerPrefs.SetInt("Collection Picasso 2 Owned" , 0);
							PlayerPrefs.SetInt("Collection Picasso 3 Owned" , 0);
							PlayerPrefs.SetInt("Collection Picasso 4 Owned" , 0);
							PlayerPrefs.SetInt("Collections Sold", PlayerPrefs.GetInt("Collections Sold")+1);
							PlayerPrefs.SetInt("Diamonds Earned Selling Collections", PlayerPrefs.GetInt("Diamonds Earned Selling Collections")+4000);
						}
						
						else
						{
							PlayerPrefs.SetInt("Number Of Diams" , PlayerPrefs.GetInt("Number Of Diams") + 5000);
							PlayerPrefs.SetInt("Collection Bruegel 1 Owned" , 0);
							PlayerPrefs.SetInt("Collection Bruegel 2 Owned" , 0);
							PlayerPrefs.SetInt("Collection Bruegel 3 Owned" , 0);
							PlayerPrefs.SetInt("Collection Bruegel 4 Owned" , 0);
							PlayerPrefs.SetInt("Collections Sold", PlayerPrefs.GetInt("Collections Sold")+1);
							PlayerPrefs.SetInt("Diamonds Earned Selling Collections", PlayerPrefs.GetInt("Diamonds Earned Selling Collections")+5000);
						}
			
						
			// Lets CollectionsSellPainting open the popup again.
			coll.isValid = true;
				var r = priceBar.GetComponent("BuyTopPriceAnim") as BuyTopPriceAnim;
				r.stopAnimation();
			popupSell.gameObject.SetActive(false);
			// Both coll calls come after the PlayerPrefs writes, so they see the reset flags.
			coll.resetCirclePointStatus();
			coll.validCollectionsIsFinished();
		}

		/// <summary>
		/// Unlike the other buttons here, no sound is played.
		/// </summary>
		public virtual void  OnClick ()
		{
			if (go)
			{
			
			V1=obj[0].transform.localScale;
			V2=obj[1].transform.localScale;
			// Over 0.2 s, obj[0] shrinks by 101.4 in x and 21 in y, and obj[1] by 15 in x and y.
			// Only obj[0]'s tween carries the callback; both take the same time.
			Ts = TweenScale.Begin(obj[0], 0.2f, V1-new Vector3(101.4f,21,0) ) ;
			TweenScale.Begin(obj[1], 0.2f, V2-new Vector3(15,15,0) ) ;
			Ts.eventReceiver = gameObject;
			Ts.callWhenFinished = "onFinshed";
			go = false;
		}
			}
		
		public virtual void  onFinshed ()
		{
			// Restores both scales captured at click time, then chains to outthis.
			Ts = TweenScale.Begin(obj[0], 0.2f,V1) ;
			TweenScale.Begin(obj[1], 0.2f,V2) ;
			Ts.eventReceiver = gameObject;
			Ts.callWhenFinished = "outthis";
		}
	}
