/*
 * Swipe-driven carousel. OnGUI tracks horizontal mouse drags and, on release, stores the swipe
 * direction in valid. Update consumes it: it moves the 1-based index_selected within 1..totalCount
 * and plays the matching slide animations on the current and right labels and images.
 */
using UnityEngine;

public class ScrollAction : MonoBehaviour {

	Vector2 first;
	Vector2 second;
	
	private int direction;
	private int offset;
	

	private int distanceOffset;
	
	private int valid;

	private int index_selected;

	public int totalCount;

	public GameObject label_Current_Description;
	public GameObject label_Right_Description;
	public GameObject image_Current;
	public GameObject image_Right;
	
	public GameObject[] circlePoint;
	
	public ScrollAction(){
		first=Vector2.zero;
		second= Vector2.zero;
	}
	
	// Use this for initialization
	public virtual  void  Start (){

		index_selected=1;

	}
	
	// Update is called once per frame
	public virtual  void  Update (){
		
		// A valid of 1 steps back and -1 steps forward. valid returns to 0 only when a step
		// happens, so a swipe past either end keeps its value.
		if(valid==1){
			if(index_selected>1){
				index_selected--;
				
				label_Current_Description.animation.Play("ContentCurrentMoveRight");
				label_Right_Description.animation.Play("ContentRightMoveRight");
				
				image_Current.animation.Play("ImageCurrentMoveRight");
				image_Right.animation.Play("ImageRightMoveRight");
				
				valid=0;
			}
		}
		else if(valid==-1){
			if(index_selected<totalCount){
				
				index_selected++;
				label_Current_Description.animation.Play("ContentCurrentMoveLeft");
				label_Right_Description.animation.Play("ContentRightMoveLeft");
				
				image_Current.animation.Play("ImageCurrentMoveLeft");
				image_Right.animation.Play("ImageRightMoveLeft");
				
				valid=0;
			}
		}
		
	}
	

	
	public virtual  void  OnGUI (){
		
		if(Event.current.type==EventType.MouseDown)
			first=Event.current.mousePosition;
		
		// first is reset to the latest point after each drag event, so offset holds only the last
		// event's movement. For example, drag events at x=100, 90 and 86 leave offset at -4 and
		// direction at -1.
		if(Event.current.type==EventType.MouseDrag){
			second= Event.current.mousePosition;
			
			if(second.x<first.x)
				direction=-1;
			if(second.x>first.x)
				direction=1;
			
			offset=(int)(second.x-first.x);
			
			first = second;
		}
		
		if(Event.current.type==EventType.MouseUp){
			
			
			// distanceOffset is never assigned here, so it stays 0 and any nonzero last movement
			// counts as a swipe.
			if(direction!=0&&Mathf.Abs(offset)>distanceOffset){
				Debug.Log("direction->"+direction);
				valid= direction;
			}
			
			direction=0;
			
			
		}
		
	}
	public virtual void  Main (){}
	
}
