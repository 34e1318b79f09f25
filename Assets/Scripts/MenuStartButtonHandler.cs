using UnityEngine;

[System.Serializable]
public class MenuStartButtonHandler : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void FixedUpdate () {
	
	}
	
	public void OnClick ()
	{
		GameObject temp = null;
		MenuMusic.created = false;
		temp = GameObject.FindGameObjectWithTag ("Music");
		Destroy (temp);
		Application.LoadLevel("GamePlay");
	}//OnClick()
}//End class MenuStartButtonHandler
