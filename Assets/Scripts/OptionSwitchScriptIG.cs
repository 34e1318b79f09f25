/*
 * Each click swaps which of the On and Off labels is visible and tracks the state in IntOn, which
 * starts true. The click changes only the labels and saves no setting.
 */
using UnityEngine;
using System;

[Serializable]
public class OptionSwitchScriptIG : MonoBehaviour
{
    private bool IntOn = true;
    public GameObject LabelOff;
    public GameObject LabelOn;
	
	public OptionSwitchScriptIG ()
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
			LabelOn.gameObject.SetActive (false);
			LabelOff.gameObject.SetActive (true);
		}
		else {
			IntOn = true;
			LabelOn.gameObject.SetActive (true);
			LabelOff.gameObject.SetActive (false);
		}
	}
}
