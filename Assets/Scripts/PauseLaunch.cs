/*
 * Pause control for gameplay. A click or the Escape key pauses a running game, hides this button,
 * shows pauseMenu and sends it InIdle. OnGUI separately clears the static pauseJudge when the
 * mouse goes down over the object named Pause Button.
 */
using UnityEngine;

public class PauseLaunch : MonoBehaviour {
	
	public GameObject pauseMenu;

	public Camera CheckCamera;
	public static bool pauseJudge=true;
	
	private int offsetX;
	private int offsetY;


	public AudioClip GENERAL_POPUP;

	public AudioClip Pause_Button;

	public PauseLaunch(){
		offsetX=31;
		offsetY=32;

	}
	// Update is called once per frame
	public virtual void  Update (){

		if(Input.GetKeyUp(KeyCode.Escape))
			OnClick();
	}
	
	public virtual  void  OnClick ()
	{
		// Acts only while a game has started and is not already paused.
		if(GameManager.gameStarted&&!GameManager.gamePaused){
			
			
			
			if(PlayerPrefs.GetInt("Options Sound")==1)
			audio.PlayOneShot (Pause_Button);
			GameManager.pauseGame=true;


			this.gameObject.SetActive(false);
			
			pauseMenu.gameObject.SetActive(true);
			pauseMenu.SendMessage("InIdle");

		}
		
	}
	public virtual  void  OnGUI (){
		
		if(!Camera.main)
			return;
		// The ray starts at CheckCamera and passes through the cursor, and the hit test reaches
		// 200 units.
		Ray ray = CheckCamera.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit=new RaycastHit();
		if( Physics.Raycast (ray, out hit, 200))
			if(hit.collider.gameObject.name=="Pause Button"&&Input.GetMouseButtonDown(0))
			pauseJudge=false;

	}
	public virtual void  Main (){}
	
}
