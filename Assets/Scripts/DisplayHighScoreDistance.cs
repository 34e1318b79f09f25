using UnityEngine;

public class DisplayHighScoreDistance : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Finds the label by name every frame; unsaved distance reads as 0.
		UILabel label = (UILabel) GameObject.Find("HighScoreDistance").GetComponent("UILabel");
        label.text = "" + PlayerPrefs.GetInt("High Score Distance");
	
	}
}
