/*
 * Every frame shows the saved diamond count, spaced for display, in this UILabel.
 */
using UnityEngine;

public class DisplayNumberOfDiamsYellow : MonoBehaviour
{		
	private UILabel label;
	
	void Start ()
	{
		label = (UILabel) GetComponent("UILabel");
	}
	
	void Update ()
	{
        label.text =  TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt("Number Of Diams"));
	}
}
