/*
 * Pause-menu entry button. A click pulses obj, and when the pulse ends outthis tells PauseMenu
 * which page to open, according to curSwitchID.
 */
using UnityEngine;

public class PauseMenuSwitch : MonoBehaviour {


		public GameObject obj;
		private TweenScale Ts;
		
		private Vector3 V;

		public PauseSwitchID curSwitchID;
		public GameObject PauseMenu;

		public AudioClip audioClip;
		public PauseMenuSwitch(){}

		
		public virtual  void  outthis ()
		{
			// Mission, Option and Credits send InLookMissions, InOpitions and InCredits. Any other
			// ID sends nothing.
			switch(curSwitchID){
			case PauseSwitchID.Mission:
				PauseMenu.gameObject.SendMessage("InLookMissions");
				break;
			case PauseSwitchID.Option:
				PauseMenu.gameObject.SendMessage("InOpitions");
				break;	
			case PauseSwitchID.Credits:
				PauseMenu.gameObject.SendMessage("InCredits");
				break;	
				
			}
		}
		

		
		public virtual  void  OnClick ()
		{


			if(PlayerPrefs.GetInt ("Options Sound") == 1)
				NGUITools.PlaySound(audioClip, 1f, 1f);

			// Taking V only when no tween is active keeps the restore target at the original
			// scale, even after a click mid-pulse.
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
