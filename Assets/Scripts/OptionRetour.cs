/*
 * Back or confirm button for the options panel, acting on its tag. A click plays a sound and
 * starts a scale tween that shrinks the button and then restores it. When the second tween ends,
 * outthis runs. For the tag valider it saves OptionScript's pending values to preferences, and for
 * OptionBack it resets those values from preferences. It then returns from GamePlay to Menu, or
 * shows the menu panel again.
 */
using UnityEngine;
using System;

[Serializable]
public class OptionRetour : MonoBehaviour
{
    public GameObject menuPanel;
    public GameObject optionPanel;
    public GameObject backPanel;
    public GameObject obj;
    private TweenScale Ts;
    private Vector3 V;
    /// <summary>
    /// go blocks repeat clicks while the tween runs, and outthis sets it back to true.
    /// </summary>
    private bool go = true;
    public AudioClip audioClip;
	
	public OptionRetour ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		// Escape calls outthis at once, with no sound or tween, except on objects tagged valider
		// or returnMain.
		if (!(this.tag == "valider" || this.tag == "returnMain") && Input.GetKeyUp (@KeyCode.Escape))
		outthis ();
	}
	
	public virtual void outthis ()
	{
		go = true;
		if (this.tag == "valider") {
			PlayerPrefs.SetInt ("Options Music", OptionScript.changedMusic);
			// When music was turned on, musicFlag makes MenuMusic start playing again on its next
			// Update.
			if (PlayerPrefs.GetInt ("Options Music") == 1)
			MenuMusic.musicFlag = true;
			else
			MenuMusic.musicFlag = false;
			
			PlayerPrefs.SetInt ("Options Sound", OptionScript.changedSound);
			
			PlayerPrefs.SetInt ("Options Effects", OptionScript.changedEffects);
		}
		else if (this.tag == "OptionBack") {
			OptionScript.changedMusic = PlayerPrefs.GetInt ("Options Music");
			OptionScript.changedSound = PlayerPrefs.GetInt ("Options Sound");
			OptionScript.changedEffects = PlayerPrefs.GetInt ("Options Effects");
		}
		
		// The three panels are swapped only if all of them are assigned, so the outthis call does
		// nothing more when one is missing.
		string str = @Application.loadedLevelName;
		if (str == "GamePlay")
		Application.LoadLevel ("Menu");
		else if (menuPanel != null && optionPanel != null && backPanel != null) {
			menuPanel.gameObject.SetActive (true);
			optionPanel.gameObject.SetActive (false);
			backPanel.gameObject.SetActive (false);
		}
	}
	
	public virtual void OnClick ()
	{
		if (this.go) {
			if (PlayerPrefs.GetInt ("Options Sound") == 1)
			NGUITools.PlaySound (audioClip, 1f, 1f);
			
			V = obj.transform.localScale;
			// Example: a scale of (1,1,1) shrinks to (0.7,0.7,1) over 0.1 s, and V keeps the
			// original scale for onFinshed.
			Ts = TweenScale.Begin (this.obj, 0.1f, this.V - new Vector3 (0.3f, 0.3f, 0));
			this.Ts.eventReceiver = this.gameObject;
			Ts.callWhenFinished = "onFinshed";
			this.go = false;
		}
	}
	
	public virtual void onFinshed ()
	{
		Ts = TweenScale.Begin (this.obj, 0.1f, this.V);
		this.Ts.eventReceiver = this.gameObject;
		this.Ts.callWhenFinished = "outthis";
	}
}
