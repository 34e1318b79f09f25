/*
 * Continue button that uses up a smoke gadget. After a 0.2 s shrink and 0.2 s restore, outthis
 * reads "Gadget Smoke Number". If it is not zero, it loads the "GamePlay" scene, lowers the count
 * by one, saves it and adds one to the static numUsed. With no gadgets, the click only plays the
 * animation.
 */
using UnityEngine;

[System.Serializable]
public class ContinueButtonCon : MonoBehaviour {
	
	/// <summary>
	/// Static, so the count is kept across the scene load that outthis starts.
	/// </summary>
	[System.NonSerialized]
	public static int numUsed ;
	
	public GameObject obj;
	private TweenScale Ts;
	private Vector3 V;
	private bool go;
	
	// Use this for initialization
	public ContinueButtonCon () {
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
			// Continue Playing:
				// Load the level GamePlay Player is continuing to play
				int gadgetNumber = PlayerPrefs.GetInt("Gadget Smoke Number");
				
				// Any nonzero count passes, including a negative one.
				if(gadgetNumber != 0)
				{
					// The lines below still run after this call, so the lowered count is saved.
					Application.LoadLevel("GamePlay");
					gadgetNumber --;
					numUsed ++;
					PlayerPrefs.SetInt("Gadget Smoke Number", gadgetNumber);
				}
		}

		public virtual void OnClick ()
		{
			if (go)
			{
			V=obj.transform.localScale;
			Ts = TweenScale.Begin(obj, 0.2f, V-new Vector3(0.3f,0.3f,0) ) ;
			Ts.eventReceiver = gameObject;
			Ts.callWhenFinished = "onFinshed";
			go = false;
			}
		}
		
		 public virtual void  onFinshed ()
		{
			Ts = TweenScale.Begin(obj, 0.2f, V) ;
			Ts.eventReceiver = gameObject;
			Ts.callWhenFinished = "outthis";
		}
}
