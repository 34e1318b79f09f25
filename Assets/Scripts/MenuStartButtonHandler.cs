using UnityEngine;

[System.Serializable]
public class MenuStartButtonHandler : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void FixedUpdate () {
	
	}
	
	/// <summary>
	/// Resets the menu music flag and removes its object before loading GamePlay.
	/// </summary>
	public void OnClick ()
	{
		MenuMusic.created = false;
		GameObject music = GameObject.FindGameObjectWithTag ("Music");
		Destroy (music);
		Application.LoadLevel("GamePlay");
	}//OnClick()
}//End class MenuStartButtonHandler
