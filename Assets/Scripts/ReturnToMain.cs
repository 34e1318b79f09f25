/*
 * Button that plays a shrink-and-restore pulse on obj. When the pulse ends, it stops all iTween
 * animations, loads the Menu scene and calls DiamondsCatchHandle.Clean.
 */
using UnityEngine;

public class ReturnToMain : MonoBehaviour {

		public GameObject obj;
		private TweenScale Ts;
		
		private Vector3 V;

		public AudioClip audioClip;
		public ReturnToMain(){}


		
		public virtual  void  outthis ()
		{
			iTween.Stop();
			Application.LoadLevel("Menu");
			DiamondsCatchHandle.Clean();
		}
		
		public virtual  void  OnClick ()
		{

			if(PlayerPrefs.GetInt ("Options Sound") == 1)
				NGUITools.PlaySound(audioClip, 1f, 1f);
			
			// V is captured only when no pulse is running, so repeated clicks still restore to the
			// original scale.
			if(Ts==null||!Ts.enabled) V=obj.transform.localScale;
			
			Ts= TweenScale.Begin(obj,0.1f,V-new Vector3(0.3f,0.3f,0));
			

			Ts.eventReceiver=this.gameObject;
			Ts.callWhenFinished="onFinshed";

		}
		
		public virtual  void  onFinshed ()
		{
			Ts=TweenScale.Begin(obj,0.1f,V);
			
			Ts.eventReceiver=this.gameObject;
			Ts.callWhenFinished="outthis";
			
		}
		
		public virtual void  Main (){}
}
