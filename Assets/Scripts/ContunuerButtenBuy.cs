/*
 * Plays an optional sound and a press animation on obj, shrinking it by 0.3 in x and y over 0.2 s
 * and then restoring it. outthis only re-enables clicks, so nothing else happens in this script.
 */
using UnityEngine;

[System.Serializable]
public class ContunuerButtenBuy : MonoBehaviour
{


		
		public GameObject obj;
		private TweenScale Ts;
		private Vector3 V;
		private bool go;
		
		public AudioClip audioClip;
	
		public ContunuerButtenBuy()
		{
			go = true;
		}
		
		public virtual void Start ()
		{	
			
		}
		
		public virtual void Update ()
		{
	
		}
		
		 public virtual void OnClick ()
		{
			if (go)
			{
			if(PlayerPrefs.GetInt("Options Sound")==1)
			NGUITools.PlaySound(audioClip);
						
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
		
		
		/// <summary>
		/// Ends the press; go stays false from the click until here, so taps during the 0.4 s
		/// animation are ignored.
		/// </summary>
		public virtual void outthis()
		{
			go = true; 
		}
}
