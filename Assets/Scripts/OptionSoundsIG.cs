/*
 * In-game sound toggle. Each click swaps the On and Off labels and sets soundsOn on the
 * GameManager attached to the main camera. IntOn starts true and is not read from that
 * GameManager, so the first click turns sounds off.
 */
using UnityEngine;
using System;

[Serializable]
public class OptionSoundsIG : MonoBehaviour
{
    private bool IntOn = true;
    public GameObject LabelOff;
    public GameObject LabelOn;
    public GameObject MainCamera;
	
	public OptionSoundsIG ()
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
		if (this.IntOn) {
			this.IntOn = false;
			this.LabelOn.gameObject.SetActive (false);
			this.LabelOff.gameObject.SetActive (true);
			((GameManager)MainCamera.GetComponent (typeof(GameManager))).soundsOn = false;
		}
		else {
			this.IntOn = true;
			this.LabelOn.gameObject.SetActive (true);
			this.LabelOff.gameObject.SetActive (false);
			((GameManager)MainCamera.GetComponent (typeof(GameManager))).soundsOn = true;
		}
	}
}
