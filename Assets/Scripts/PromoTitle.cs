/*
 * Bobs this object up and down around the position captured in Start, using iTween. playAnimation
 * moves down and on completion calls moveUp, which moves up and calls playAnimation again, forming
 * a loop. startAnimation resumes a paused loop, or starts a new one on the next Update.
 * pauseAnimation freezes the loop and snaps back to the stored height.
 */
using UnityEngine;
using System.Collections;

public class PromoTitle : MonoBehaviour {

	bool action;
	float duration;
	
	Vector3 self_position;
	
	public PromoTitle(){
		duration=1f;
	}
	
	
	public virtual  void  Start (){
		self_position=new Vector3(this.gameObject.transform.position.x,this.gameObject.transform.position.y,this.gameObject.transform.position.z);
	}
	
	// Update is called once per frame
	public virtual  void  Update (){
		if(action){
			action=false;
			playAnimation();
			
		}
	}
	
	public virtual  void  playAnimation (){

		iTween.Stop(this.gameObject);

		// Both targets are offsets from the stored y, not the current y, so the two ends of the
		// bob stay fixed.
		iTween.MoveTo(this.gameObject,new Hashtable{{"y",this.getYPosition()-0.019573f},{"time",duration},
									{"oncomplete","moveUp"},
									{"easetype","linear"},
									{"name","moveDown"}
		});
		
	}

	public virtual void moveUp(){
			
		iTween.Stop(this.gameObject);
		iTween.MoveTo(this.gameObject,new Hashtable{{"y",this.getYPosition()+0.019573f},{"time",duration},
										{"oncomplete","playAnimation"},
										{"easetype","easeInQuad"},
										{"name","moveDown"}});
	}
	
	public virtual  void  startAnimation (){
		// Tweens still on the object mean the loop was paused, so it resumes in place instead of
		// restarting.
		if(iTween.Count(this.gameObject)>0)
			iTween.Resume(this.gameObject);
		else
			action=true;
		
	}
	
	public virtual  void  pauseAnimation (){
		
		iTween.Pause(this.gameObject);
		
		
		
		Vector3 temppos=this.gameObject.transform.position;
		temppos.y=self_position.y;
		
		this.gameObject.transform.position=temppos;
		
	}
	
	public virtual float  getYPosition (){
		return self_position.y;
	}
	
	public virtual  void  OnDestroy (){
		iTween.Pause(this.gameObject);
		iTween.Stop(this.gameObject);
	}


	public virtual void  Main (){}
}
