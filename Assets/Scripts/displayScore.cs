/*
 * The same press, shrink and restore button, but its last step declines the continue. It clears
 * GameManager.continueBool and zeroes continueTime.
 */
using UnityEngine;

[System.Serializable]
public class displayScore : MonoBehaviour {

	public GameObject MainCamera;

	public GameObject obj;
	
	private TweenScale Ts;
	
	private Vector3 V;

	// Use this for initialization

	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}

		public void outthis()
		{
			GameManager.continueBool = false;
			GameManager.continueTime = 0;
		}
	
	public void OnClick() {
		
		// The resting scale is captured only when no tween is running, as in the continue button.
		if (this.Ts == null || !this.Ts.enabled) this.V = this.obj.transform.localScale;
		
		this.Ts = TweenScale.Begin(this.obj,0.1f,this.V-new Vector3(0.3f,0.3f,0));
		
		this.Ts.eventReceiver = this.gameObject;
		
		this.Ts.callWhenFinished = "onFinshed";
		
	}
		
		public void onFinshed()
		{
			this.Ts = TweenScale.Begin(this.obj,0.1f,this.V);
			
			this.Ts.eventReceiver = this.gameObject;
			
			this.Ts.callWhenFinished = "outthis";
		}
}
