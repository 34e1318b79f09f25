/*
 * Handles the diamonds button: plays the click sound if sound is on, stores a help preference name
 * in OptionOutfits.str, then loads the MoreDiamonds scene.
 */
using UnityEngine;
using System;

[Serializable]
public class OptionBuyD : MonoBehaviour
{
    public GameObject BoutonPress;
    public AudioClip audioClip;
	
	public OptionBuyD ()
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
		
		OptionOutfits.str = "Help More Diamonds Displayed";
		Application.LoadLevel ("MoreDiamonds");
	}
}
