using UnityEngine;

public class DisplayNumberOfDiams : MonoBehaviour
{	
	private	UILabel label;

	// Use this for initialization
	void Start () {		
		label = (UILabel) GetComponent("UILabel");
	}
	
	// Update is called once per frame
	void Update () {
        // Re-read each frame, so PlayerPrefs changes elsewhere appear at once.
        label.text = TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt("Number Of Diams"));
	}
}
