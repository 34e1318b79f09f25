/*
 * Runs the same click animation as the No handler, but the last step loads the scene named "Booty"
 * instead of hiding a panel.
 */
using System;
using UnityEngine;


[System.Serializable]
public class GamePlayPromoYes : MonoBehaviour
{
	public GameObject obj;
	
	TweenScale Ts;
	
	Vector3 V;
	
	public AudioClip audioClip;
	
	// Use this for initialization
	public virtual void  Start (){}
	
	// Update is called once per frame
	public virtual void  Update (){}
	
	public virtual void  OnClick (){
		if (PlayerPrefs.GetInt("Options Sound") == 1)
		{
			NGUITools.PlaySound(audioClip, 1f, 1f);
		}
		if (Ts == null || !Ts.enabled) V = obj.transform.localScale;
		Ts = TweenScale.Begin(obj, 0.1f, V - new Vector3(0.3f, 0.3f, 0));
		Ts.eventReceiver = gameObject;
		// callWhenFinished takes a method name string, so onFinshed and outthis must keep these
		// exact spellings.
		Ts.callWhenFinished = "onFinshed";
	}
	
	public virtual void  onFinshed (){
		Ts = TweenScale.Begin(obj, 0.1f, V);
		Ts.eventReceiver = gameObject;
		Ts.callWhenFinished = "outthis";
	}
	
	public virtual void  outthis (){
		Application.LoadLevel("Booty");
	}
	
	public virtual void  Main (){}
}
