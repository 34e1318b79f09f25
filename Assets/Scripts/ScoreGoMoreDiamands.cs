/*
 * Click handler that plays audioClip when the sound option is on, stores a help text in the static
 * OptionOutfits.str so it survives the scene change, then loads the Booty scene.
 */
using UnityEngine;

[System.Serializable]
public class ScoreGoMoreDiamands : MonoBehaviour
{
	public AudioClip audioClip;
	
	
	public virtual void Start ()
	{
	}
	
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnClick ()
	{
		if (PlayerPrefs.GetInt("Options Sound") == 1)
			NGUITools.PlaySound(audioClip, 1f, 1f);
		OptionOutfits.str = "Help More Diamonds Displayed";
		Application.LoadLevel("Booty");
	}
}
