/*
 * Three seconds of game time after startup, Update shows the menu panel, disables this object,
 * sets MenuLoca.helpAnimation and makes the camera background transparent black.
 */
using UnityEngine;

public class Advertisements : MonoBehaviour {
	
	public GameObject menuPanel; // Game object that represents the menu button
		
	public void Start () 
	{
		menuPanel.gameObject.SetActive(false);
	}
	
	public void Update()
	{
		if (Time.time>=3)
		{		
			menuPanel.gameObject.SetActive(true);
			this.gameObject.SetActive(false);
			MenuLoca.helpAnimation=true;
			Camera.main.backgroundColor = new Color(0,0,0,0);
		}
	}
		

}
