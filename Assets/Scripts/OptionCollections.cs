/*
 * Handles the collections button: plays the click sound if sound is on, stores a help preference
 * name in OptionOutfits.str, then loads the Collections scene.
 */
using UnityEngine;
using System;

[Serializable]
public class OptionCollections : MonoBehaviour
{
    public GameObject BoutonPress;
    public AudioClip audioClip;
	
	public OptionCollections ()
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
		
		OptionOutfits.str = "Help Collections Displayed";
		Application.LoadLevel ("Collections");
	}
}
