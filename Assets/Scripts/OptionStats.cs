/*
 * Handles the statistics button: plays the click sound if sound is on, stores a help preference
 * name in OptionOutfits.str, then loads the Stats scene.
 */
using UnityEngine;
using System;

[Serializable]
public class OptionStats : MonoBehaviour
{
    public GameObject BoutonPress;
    public AudioClip audioClip;
	
	public OptionStats ()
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
		
		OptionOutfits.str = "Help Statistics Displayed";
		Application.LoadLevel ("Stats");
	}
}
