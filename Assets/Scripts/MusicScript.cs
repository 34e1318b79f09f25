/*
 * Flips a private flag on every click and sets the UILabel on the same GameObject to read MUSIC ON
 * or OFF to match it.
 */
using System;
using UnityEngine;
 
[System.Serializable]
public class MusicScript : MonoBehaviour
{
	private bool IntOn = true;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnClick()
	{
		if (this.IntOn)
		{
			this.IntOn = false;
			((UILabel)this.GetComponent(typeof(UILabel))).text = "MUSIC : OFF";
		}
		else
		{
			this.IntOn = true;
			((UILabel)this.GetComponent(typeof(UILabel))).text = "MUSIC : ON";
		}
	}
	
	public virtual void Main()
	{
	}
}
