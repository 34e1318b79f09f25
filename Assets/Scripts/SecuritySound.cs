/*
 * Loops the security clip on this object's audio source from start, playing it only if the sound
 * option is 1.
 */
using UnityEngine;
using System;

[Serializable]
public class SecuritySound : MonoBehaviour
{
    public AudioClip PROPS_SECURITY;
	
	public SecuritySound ()
	{
	}
	
	public virtual void Start ()
	{
		this.audio.loop = true;
		this.audio.clip = PROPS_SECURITY;
		if (PlayerPrefs.GetInt ("Options Sound") == 1)
		this.audio.Play ();
	}
	
	public virtual void Update ()
	{
	}
}
