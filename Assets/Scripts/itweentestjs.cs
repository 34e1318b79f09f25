/*
 * Counts every Update call in times; complete swaps lastUI and ui to gray sprites, logs a debug
 * message and tweens this object's scale over half a second.
 */
using System;
using UnityEngine;
 
[System.Serializable]
public class itweentestjs : MonoBehaviour
{
	public int times;
	public UISprite ui;
	private GameObject obj;
	public UISprite lastUI;
	private TweenScale ts;
	
	public virtual void Awake()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		this.times++;
	}
	
	public virtual void complete()
	{
		this.lastUI.spriteName = "Circle_Small_Gray";
		Debug.Log("oooo");
		this.ui.spriteName = "Circle_Large_Gray";
		this.ts = TweenScale.Begin(this.gameObject, 0.5f, new Vector3(0.118379f, 0.115264f, 0));
	}
	
	public virtual void OnGUI()
	{
	}
	
	public virtual void Main()
	{
	}
}
