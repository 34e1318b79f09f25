/*
 * In-game music toggle. Each click swaps the On and Off labels and sets the main camera's
 * AudioSource volume to 0 or 0.1. The state starts as on and is neither read from nor saved to
 * preferences.
 */
using UnityEngine;
using System;

[Serializable]
public class OptionMusicIG : MonoBehaviour
{
    private bool IntOn = true;
    public GameObject LabelOff;
    public GameObject LabelOn;
    public GameObject MainCamera;
	
	public OptionMusicIG ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnClick ()
	{
		if (IntOn) {
			IntOn = false;
			LabelOn.gameObject.SetActive (false);
			LabelOff.gameObject.SetActive (true);
			((AudioSource)MainCamera.GetComponent (typeof(AudioSource))).volume = 0;
		}
		else {
			IntOn = true;
			LabelOn.gameObject.SetActive (true);
			LabelOff.gameObject.SetActive (false);
			((AudioSource)MainCamera.GetComponent (typeof(AudioSource))).volume = 0.1f;
		}
	}
}
