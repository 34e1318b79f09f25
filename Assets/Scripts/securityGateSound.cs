/*
 * Assigns the security clip at start and plays it only if soundsOn is set on the main camera's
 * GameManager. The sound preference is not checked.
 */
using UnityEngine;
using System;

[Serializable]
public class securityGateSound : MonoBehaviour
{
    public AudioClip PROPS_SECURITY;
    public GameObject MainCamera;
	
	public securityGateSound ()
	{
	}
	
	public virtual void Start ()
	{
		this.audio.clip = PROPS_SECURITY;
		if (((GameManager)MainCamera.GetComponent (typeof(GameManager))).soundsOn)
		this.audio.Play ();
	}
	
	public virtual void Update ()
	{
	}
}
