using UnityEngine;

// The figures of the run on the game screen: 1 = distance, 2 = diamonds, 3 = oil bottles.
public class DisplayGameScore : MonoBehaviour {

	public int type;

	// Update is called once per frame
	void Update () {
	
		UILabel label = (UILabel) GetComponent("UILabel");
		// Any type other than 1 or 2 shows the oil count; the distance is floored to whole units.
		if (type == 1) label.text = "" + Mathf.FloorToInt(GameManager.distance);
		else if (type == 2) label.text = "" + GameManager.diamondNumber;
		else label.text = "" + GameManager.oilNumber;
	
	}
}
