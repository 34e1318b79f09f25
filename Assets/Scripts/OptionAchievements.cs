/*
 * On click, plays the button sound when the stored sound option equals 1, sets the shared
 * OptionOutfits.str message, then loads the Challenges scene.
 */
using System;
using UnityEngine;
 
[System.Serializable]
public class OptionAchievements : MonoBehaviour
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
		
		OptionOutfits.str = "Help Challenges Displayed";
		Application.LoadLevel("Challenges");
	}
	
	public virtual void Main()
	{
	}
}
