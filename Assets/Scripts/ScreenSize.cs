/*
 * In Awake, derives one height from the screen size, its aspect ratio and the minimum and maximum
 * sizes set in the constructor. It pins both the minimum and the maximum height of the UIRoot on
 * this object to that height.
 */
using UnityEngine;
using System;

[Serializable]
public class ScreenSize : MonoBehaviour
{
    public float screenHeightMin;
    public float screenWidthMin;
    public float screenHeightMax;
    public float screenWidthMax;
	
	public ScreenSize ()
	{
		screenHeightMin = 640.0f;
		screenWidthMin = 960.0f;
		screenHeightMax = 768.0f;
		screenWidthMax = 1136.0f;
	}
	
	public virtual void Awake ()
	{
		float width = Screen.width;
		float height = Screen.height;
		float ratio = width / height;
		int newHeight;
		// Example: a 480x320 screen has a ratio of 1.5, and 640*1.5 = 960 is not below 960, so the
		// height becomes 640.
		if (!(height >= this.screenHeightMin)) {
			if (!(this.screenHeightMin * ratio >= this.screenWidthMin)) {
				newHeight = (int)(this.screenWidthMin / ratio);
			}
			else {
				newHeight = (int)this.screenHeightMin;
			}
		}
		else if (!(height <= this.screenHeightMax)) {
			if (!(this.screenHeightMax * ratio >= this.screenWidthMax)) {
				newHeight = (int)this.screenHeightMax;
			}
			else {
				newHeight = (int)(this.screenWidthMax / ratio);
			}
		}
		else if (!(width >= this.screenWidthMin)) {
			if (!(this.screenWidthMin / ratio >= this.screenHeightMin)) {
				newHeight = (int)this.screenHeightMin;
			}
			else {
				newHeight = (int)(this.screenWidthMin / ratio);
			}
		}
		else if (!(width <= this.screenWidthMax)) {
			if (!(this.screenWidthMax / ratio >= this.screenHeightMax)) {
				newHeight = (int)(this.screenWidthMax / ratio);
			}
			else {
				newHeight = (int)this.screenHeightMax;
			}
		}
		else {
			// A screen that passes all four checks keeps its own pixel height.
			newHeight = (int)height;
		}
		var myRoot = (UIRoot)GetComponent (typeof(UIRoot));
		myRoot.minimumHeight = newHeight;
		myRoot.maximumHeight = newHeight;
	}
}
