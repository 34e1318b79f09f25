/*
 * Buy button for a diamond item. A click plays a short shrink-and-restore pulse on obj, and when
 * the pulse ends outthis requests the purchase of the item at MoreDiamondsLoc.index_selected. The
 * go flag ignores further clicks until outthis runs.
 */
using UnityEngine;

public class MoreDiamsBuyButton : MonoBehaviour {
	
	public GameObject Store;
	public GameObject obj;
	
	
	private TweenScale Ts;
	
	private Vector3 V;
	
	private bool go=true;
	
	public AudioClip audioClip;
	

	public MoreDiamondsLoc moreDiamondsLoc;
	// Use this for initialization
	public virtual void  Start (){}
	
	// Update is called once per frame
	public virtual void  Update (){}


	
	public virtual  void  outthis ()
	{
		go=true;
		// Offline, only clicks are re-enabled. Online, the selected item is marked unbuyable and
		// the product ID at the same index is passed to purchaseProduct.
		if(MoreDiamondsLoc.isInternetOn){
			MoreDiamondsLoc.itemsCanBuy[MoreDiamondsLoc.index_selected]=false;	
			MainMenuAdsAndroid.purchaseProduct(moreDiamondsLoc.googlePlayProductIDs[MoreDiamondsLoc.index_selected]);
		}
	}
	
	public virtual  void  OnClick ()
	{
		Debug.Log(1);
		if(go){
			if(PlayerPrefs.GetInt ("Options Sound") == 1)
				NGUITools.PlaySound(audioClip, 1f, 1f);
			V=obj.transform.localScale;
			
			// Example: a scale of (1,1,1) shrinks to (0.7,0.7,1) over 0.1 s, and onFinshed then
			// tweens it back to V.
			Ts= TweenScale.Begin(obj,0.1f,V-new Vector3(0.3f,0.3f,0));
			
			Ts.eventReceiver=this.gameObject;
			Ts.callWhenFinished="onFinshed";
			
			go=false;
		}
	}
	
	public virtual  void  onFinshed ()
	{
		Ts=TweenScale.Begin(obj,0.1f,V);
		
		Ts.eventReceiver=this.gameObject;
		Ts.callWhenFinished="outthis";
		
	}
	
	public virtual void  Main (){}
	
}
