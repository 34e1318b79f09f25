/*
 * Loads the assigned clip into this object's audio source at start, playing it only if the sound
 * option is 1.
 */
using UnityEngine;
using System;

[Serializable]
public class CameraSound : MonoBehaviour
{
    public AudioClip PROPS_CAMERA;
    public GameObject MainCamera;
	
	public CameraSound ()
	{
	}
	
	public virtual void Start ()
	{
		audio.clip = PROPS_CAMERA;
		if (PlayerPrefs.GetInt ("Options Sound") == 1)
		audio.Play ();
	}
}
