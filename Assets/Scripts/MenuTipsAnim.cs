/*
 * Fades this object's alpha in an endless loop. On the first Update it fades to 0, then fades back
 * to 1, then holds, then fades out again. Each tween names its next step in callWhenFinished, and
 * NGUI calls that method on this object when the tween ends.
 */
using UnityEngine;

public class MenuTipsAnim : MonoBehaviour {
	

	 bool isPlay;
	float duration;
	float display_duration;


	public MenuTipsAnim(){
		duration=0.8f;
		display_duration=1.2f;
	}

	public virtual void  Start (){
		isPlay=true;
	}
	
	public virtual void  Update (){
		if(isPlay){
			isPlay=false;
			hideAnimation();
		}
	}
	
	public virtual void  hideAnimation (){
		TweenAlpha ta=TweenAlpha.Begin(this.gameObject,duration,0);
		
		ta.eventReceiver=this.gameObject;
		ta.callWhenFinished="showAnimation";
	}
	
	public virtual void  showAnimation (){
		TweenAlpha ta=TweenAlpha.Begin(this.gameObject,duration,1f);
		
		ta.eventReceiver=this.gameObject;
		ta.callWhenFinished="display";
	}

	public virtual void  display(){
		// Tweening from 1 to 1 over display_duration acts as a 1.2 second hold before the next
		// fade-out.
		TweenAlpha ta=TweenAlpha.Begin(this.gameObject,display_duration,1f);
		
		ta.eventReceiver=this.gameObject;
		ta.callWhenFinished="hideAnimation";
	}

	public virtual void hideLabel(){
		this.gameObject.SetActive(false);
	}

	public virtual void  Main (){}

}
