/*
 * Handles the gadgets button: plays the click sound if sound is on, stores a help preference name
 * in OptionOutfits.str, then loads the Gadget scene.
 */
using UnityEngine;
using System;

[Serializable]
public class OptionGizmo : MonoBehaviour
{
    public GameObject BoutonPress;
    public AudioClip audioClip;
	
	public OptionGizmo ()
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
		
		OptionOutfits.str = "Help Gadgets1 Displayed";
		
		// While the preference for the first gadgets help is 0, the second help's name is stored
		// instead.
		if(PlayerPrefs.GetInt ("Help Gadgets1 Displayed") == 0)
		OptionOutfits.str = "Help Gadgets2 Displayed";
		
		Application.LoadLevel ("Gadget");
	}
}
