/*
 * On each physics step, sets Screen.orientation to landscape left or right when the device reports
 * that side and the screen differs, and logs the change. Any other device orientation leaves the
 * screen unchanged.
 */
using UnityEngine;
using System;

[Serializable]
public class ScreenOrient : MonoBehaviour
{
	
	public ScreenOrient ()
	{
	}
	
	public virtual void FixedUpdate ()
	{
		if (Input.deviceOrientation == @DeviceOrientation.LandscapeLeft && // LandscapeLeft
 Screen.orientation != @ScreenOrientation.LandscapeLeft) {
			Screen.orientation = @ScreenOrientation.LandscapeLeft; // LandscapeLeft
			print ("iPhoneScreenOrientation.LandscapeLeft");
		}
		if (Input.deviceOrientation == @DeviceOrientation.LandscapeRight && // LandscapeRight
 Screen.orientation != @ScreenOrientation.LandscapeRight) {
			Screen.orientation = @ScreenOrientation.LandscapeRight; // LandscapeRight
			print ("iPhoneScreenOrientation.LandscapeRight");
		}
	}
}
