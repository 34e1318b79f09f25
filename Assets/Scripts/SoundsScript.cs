/*
 * Each click flips IntOn, which starts true, and rewrites this object's UILabel text to the
 * matching on or off caption. No setting is stored.
 */
using UnityEngine;
using System;

[Serializable]
public class SoundsScript : MonoBehaviour
{
    private bool IntOn = true;
	
	public SoundsScript ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnClick ()
	{
		if (IntOn) {
			IntOn = false;
			((UILabel)GetComponent (typeof(UILabel))).text = "SON : OFF";
		}
		else {
			IntOn = true;
			((UILabel)GetComponent (typeof(UILabel))).text = "SON : ON";
		}
	}
}
