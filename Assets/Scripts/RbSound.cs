/*
 * Loops the robot-ball clip when sound is on and stops it on the first frame that
 * GameManager.finishGame is true. Each enable plays or stops the clip to match the sound option.
 */
using UnityEngine;
using System;

[Serializable]
public class RbSound : MonoBehaviour
{
    public AudioClip PROPS_ROBOTBALL;
    public bool flag;
	
	public RbSound ()
	{
	}
	
	public virtual void Start ()
	{
		flag = true;
		this.audio.loop = true;
		this.audio.clip = PROPS_ROBOTBALL;
		if (PlayerPrefs.GetInt ("Options Sound") == 1)
		this.audio.Play ();
	}
	
	public virtual void Update ()
	{
		if (GameManager.finishGame && this.flag) {
			this.audio.Stop ();
			this.flag = false;
		}
	}
	
	public virtual void OnEnable ()
	{
		if (PlayerPrefs.GetInt ("Options Sound") == 1)
		this.audio.Play ();
		else
		this.audio.Stop ();
	}
}
