/*
 * Back button of the pause menu. A click pulses obj, then outthis sends Return to PauseMenu. The
 * go flag blocks clicks until that happens.
 */
using UnityEngine;

public class PauseReturn : MonoBehaviour {

		public GameObject PauseMenu;
		public GameObject obj;
		
		
		private TweenScale Ts;
		
		private Vector3 V;
		
		private bool go=true;
		
		public AudioClip audioClip;
		public PauseReturn(){}
		
		public virtual void  Update (){
			// Escape calls outthis directly, skipping both the pulse and the go check.
			if(Input.GetKeyUp(KeyCode.Escape))
				outthis();
		}
		
		public virtual  void  outthis ()
		{
			go=true;
			PauseMenu.gameObject.SendMessage("Return");
		}
		
		public virtual  void  OnClick ()
		{
			if(go)
			{
				if(PlayerPrefs.GetInt("Options Sound")==1)
					this.audio.PlayOneShot(audioClip);	
				V=obj.transform.localScale;
				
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
