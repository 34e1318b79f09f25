using UnityEngine;

public class StillsButton : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Empty handler, so clicks on this button have no effect.
	/// </summary>
	void OnClick()
	{
	}
}
