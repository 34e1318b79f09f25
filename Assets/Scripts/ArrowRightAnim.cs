/*
 * Mirrors the left arrow loop. playAnimation fades the arrow in and slides it right by 0.039573
 * over half a second, and moveLeft fades it out. resetObj then jumps back left in zero time and
 * calls playAnimation again, so the cycle repeats until pauseAnimation or OnDestroy halts iTween.
 * setAction(true) queues the first run for the next Update.
 */
using UnityEngine;

public class ArrowRightAnim : MonoBehaviour {

	private bool action = false;

	private TweenAlpha showYes;
	private TweenAlpha showNo;
	private TweenPosition moveRight;
	
	// Duration animation in s
	private float duration = 0.5f;
	
	public void Start () 
	{
		iTween.Init(this.gameObject);
	}
	
	public void Update () 
	{
		if (action) 
		{
			action = false;
			playAnimation();
		}
	}
	
	public void playAnimation()
	{
		this.showYes = TweenAlpha.Begin(this.gameObject, this.duration, 1f);
		iTween.Stop(this.gameObject);
        // Stopping first clears any move still running, so two moves never stack and shift the
        // arrow's base position.
        iTween.MoveTo(this.gameObject, iTween.Hash("x", getXPosition() + 0.039573f, "time", this.duration, "oncomplete", "moveLeft", "easetype", iTween.EaseType.linear, "name", "removeRight"));
	}
	
	public void moveLeft() {
		this.showNo = TweenAlpha.Begin(this.gameObject, this.duration, 0f);
		this.showNo.eventReceiver = gameObject;
		this.showNo.callWhenFinished = "resetObj";
	}
	
	public void resetObj() {
		iTween.Stop(this.gameObject);
        iTween.MoveTo(this.gameObject, iTween.Hash("x", getXPosition() - 0.039573f, "time", 0f, "oncomplete", "playAnimation", "easetype", iTween.EaseType.linear, "name", "resetObj"));
	}
	
	public float getXPosition() {
		return this.gameObject.transform.position.x;
	}
	
	public float getYPosition() {
		return this.gameObject.transform.position.y;
	}
	
	public float getZPosition() {
		return this.gameObject.transform.position.z;
	}
	
	public void setAction(bool isAction) {
		this.action = isAction;
	}
	
	public void pauseAnimation()
	{
		if (this.gameObject == null)
			return;
		
		iTween.Pause(this.gameObject);
		
		// A zero duration hides the arrow at once, unlike the half-second fade in the left arrow.
		this.showNo = TweenAlpha.Begin(this.gameObject, 0, 0);
		
		if (this.showYes != null)
			this.showYes = null;
		
		if (this.showNo != null)
			this.showNo = null;
	}
	
    public void OnDisable()
    {
    }
	
	public void OnDestroy() {
		iTween.Pause(this.gameObject);
		iTween.Stop(this.gameObject);
	}
}
