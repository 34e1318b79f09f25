/*
 * Handles the skills button: plays the click sound if sound is on, stores a help preference name
 * in OptionOutfits.str, then loads the Competences scene.
 */
using UnityEngine;
using System;

[Serializable]
public class OptionSkills : MonoBehaviour
{
    public GameObject BoutonPress;
    public AudioClip audioClip;
	
	public OptionSkills ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void FixedUpdate ()
	{
	}
	
	public virtual void OnClick ()
	{
		if (PlayerPrefs.GetInt ("Options Sound") == 1)
		NGUITools.PlaySound (audioClip, 1f, 1f);
		
		OptionOutfits.str = "Help Skills Displayed";
		Application.LoadLevel ("Competences");
	}
}
