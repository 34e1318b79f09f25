/*
 * Handles the outfits button: plays the click sound and loads MenuTenues. Its static str is the
 * shared slot that the option buttons write a help preference name into before they change scene.
 */
using UnityEngine;
using System;

[Serializable]
public class OptionOutfits : MonoBehaviour
{
    public GameObject BoutonPress;
    public static string str;
    public AudioClip audioClip;
	
	public OptionOutfits ()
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
		
		str = "Help Outfits Displayed";
		Application.LoadLevel ("MenuTenues");
	}
}
