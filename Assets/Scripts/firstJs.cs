/*
 * Counts frames and, after more than 300 Update calls, starts a one-second scale tween on obj
 * once; tweenStarted then stops the counter, so it never triggers again.
 */
using System;
using UnityEngine;
 
[System.Serializable]
public class firstJs : MonoBehaviour
{
	private int times;
	private TweenScale ts;
	private bool tweenStarted;
	public GameObject obj;
	public GameObject[] objs;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (!this.tweenStarted)
		{
			this.times++;
		}
		
		if (this.times > 300)
		{
			this.ts = TweenScale.Begin(this.obj, 1, new Vector3(0.06542008f, 0.05919051f, 0));
			this.ts.eventReceiver = this.obj;
			this.ts.callWhenFinished = "onFinshed";
			this.times = 0;
			this.tweenStarted = true;
		}
	}
	
	public virtual void onFinshed()
	{
	}
	
	public virtual void Main()
	{
	}
}
