using UnityEngine;

public class DisplayHighScoreDiams : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Finds the label by name every frame; unsaved scores read as 0.
		UILabel label = (UILabel) GameObject.Find("HighScoreDiams").GetComponent("UILabel");
        label.text = "" + PlayerPrefs.GetInt("High Score Diams");
	}
}
