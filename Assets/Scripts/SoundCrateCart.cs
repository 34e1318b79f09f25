/*
 * When the sound option is 1 at start, loops the Walk clip on this object's audio source.
 */
using UnityEngine;
using System;

[Serializable]
public class SoundCrateCart : MonoBehaviour
{
    public AudioClip Walk;
	
	public SoundCrateCart ()
	{
	}
	
	public virtual void Start ()
	{
		if (PlayerPrefs.GetInt ("Options Sound") == 1) {
			this.audio.loop = true;
			this.audio.clip = Walk;
			this.audio.Play ();
		}
	}
}
