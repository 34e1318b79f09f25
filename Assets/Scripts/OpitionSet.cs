/*
 * Button that pulses obj on click. When the pulse ends, outthis saves the music and sound choices
 * held in OptionScript's static fields and applies them.
 */
using UnityEngine;

public class OpitionSet : MonoBehaviour {

		public GameObject obj;
		private TweenScale Ts;
		
		private Vector3 V;
		public GameObject Filters;

		public AudioClip audioClip;
		public OpitionSet(){}

		
		public virtual  void  outthis ()
		{
			// Stores the choices in prefs, stops or plays the main camera's audio to match, then
			// sends Return to the great-grandparent object.
			PlayerPrefs.SetInt("Options Music",OptionScript.changedMusic);
			PlayerPrefs.SetInt("Options Sound",OptionScript.changedSound);

			if(OptionScript.changedMusic==0)
				Camera.main.audio.Stop();
			else
				Camera.main.audio.Play();

			transform.parent.parent.parent.SendMessage("Return");
		}
		
		public virtual  void  OnClick ()
		{

			if(PlayerPrefs.GetInt("Options Sound")==1)
				NGUITools.PlaySound(audioClip,1f,1f);

			// V is refreshed only when no tween is running. A click during a pulse therefore
			// shrinks from the original scale, not an already shrunken one.
			if(Ts==null||!Ts.enabled) V=obj.transform.localScale;
			
			Ts= TweenScale.Begin(obj,0.2f,V-new Vector3(0.3f,0.3f,0));
			
			Ts.eventReceiver=this.gameObject;
			Ts.callWhenFinished="onFinshed";

		}
		
		public virtual  void  onFinshed ()
		{
			Ts=TweenScale.Begin(obj,0.2f,V);
			
			Ts.eventReceiver=this.gameObject;
			Ts.callWhenFinished="outthis";
			
		}
		
		public virtual void  Main (){}
		
}
