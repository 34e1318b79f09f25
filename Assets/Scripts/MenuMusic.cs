/*
 * Keeps one music object alive across scene loads, because any instance made while created is true
 * destroys itself in Awake. Setting musicFlag restarts playback on the next frame. The volume
 * follows the music option: 1 gives 0.1 and 0 mutes.
 */
using UnityEngine;
using System;

[Serializable]
public class MenuMusic : MonoBehaviour
{
    public static bool created;
    public static bool musicFlag;
	
	static MenuMusic ()
	{
		created = false;
	}
	
	public MenuMusic ()
	{
	}
	
	public virtual void Awake ()
	{
		if (!created) {
			DontDestroyOnLoad (this.gameObject);
			created = true;
		}
		else
		Destroy (this.gameObject);
	}
	
	public virtual void Start ()
	{
		if (PlayerPrefs.GetInt ("Options Music") == 1)
		audio.Play ();
	}
	
	public virtual void Update ()
	{
		if (musicFlag) {
			audio.Play ();
			musicFlag = false;
		}
		((AudioSource)GetComponent (typeof(AudioSource))).volume = 0.1f * PlayerPrefs.GetInt ("Options Music");
	}
}
