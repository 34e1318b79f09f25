/*
 * Shows or hides its game object at start from a saved effects setting.
 */
using UnityEngine;
using System.Collections;

public class MovieEffect : MonoBehaviour
{
	public virtual void  Start (){
		// A missing key reads as 0, so the object is hidden by default.
		bool FX = PlayerPrefs.GetInt("Options Effects") == 1;
		gameObject.SetActive(FX);
	}

	public virtual void  Update (){}

	public virtual void  Main (){}
}
