/*
 * Loops the run clip on this object's audio source from start when sound is on, and stops it once
 * GameManager.finishGame becomes true.
 */
using UnityEngine;
using System;

[Serializable]
public class DogSound : MonoBehaviour
{
    public AudioClip ROBOTDOG_RUN;
    public bool flag;
	
	public DogSound ()
	{
	}
	
	public virtual void Start ()
	{
		flag = true;
		this.audio.loop = true;
		this.audio.clip = ROBOTDOG_RUN;
		if (PlayerPrefs.GetInt ("Options Sound") == 1)
		this.audio.Play ();
	}
	
	public virtual void Update ()
	{
		// flag makes the stop run only on the first frame that finishGame is seen.
		if (GameManager.finishGame && this.flag) {
			this.audio.Stop ();
			this.flag = false;
		}
	}
}
