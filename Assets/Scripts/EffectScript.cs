/*
 * Toggles a private on/off flag each time the object is clicked and rewrites the UILabel on the
 * same GameObject to show the new state.
 */
using System;
using UnityEngine;
 
[System.Serializable]
public class EffectScript : MonoBehaviour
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
			((UILabel)this.GetComponent(typeof(UILabel))).text = "EFFET PELLICULE : OFF";
		}
		else
		{
			this.IntOn = true;
			((UILabel)this.GetComponent(typeof(UILabel))).text = "EFFET PELLICULE : ON";
		}
	}
	
	public virtual void Main()
	{
	}
}
