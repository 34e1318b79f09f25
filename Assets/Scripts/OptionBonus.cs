/*
 * Button handler that plays its clip if the Options Sound pref is 1, stores a help message in
 * OptionOutfits.str, and loads the Bonus scene.
 */
using System;
using UnityEngine;
 
[System.Serializable]
public class OptionBonus : MonoBehaviour
{
	public GameObject BoutonPress;
	public AudioClip audioClip;
	
	public virtual void Start()
	{
	}
	
	public virtual void FixedUpdate()
	{
	}
	
	public virtual void OnClick()
	{
		if (PlayerPrefs.GetInt("Options Sound") == 1)
		{
			NGUITools.PlaySound(this.audioClip, 1f, 1f);
		}
		
		OptionOutfits.str = "Help Bonus Displayed";
		Application.LoadLevel("Bonus");
	}
	
	public virtual void Main()
	{
	}
}
