/*
 * Plays its audio clip on click, only when the Options Sound preference is 1; it does nothing
 * else.
 */
using System;
using UnityEngine;
 
[System.Serializable]
public class facebooksound : MonoBehaviour
{
	public AudioClip audioClip;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnClick()
	{
		if (PlayerPrefs.GetInt("Options Sound") == 1)
		{
			NGUITools.PlaySound(this.audioClip, 1f, 1f);
		}
	}
	
	public virtual void Main()
	{
	}
}
