/*
 * A single on/off switch in the options panel, where type 1, 2 or 3 selects music, sound or
 * effects. A click writes the opposite of isOpen into that type's static pending field, restyles
 * the two labels and flips isOpen. OptionRetour later saves or discards the pending fields.
 */
using UnityEngine;
using System;

[Serializable]
public class OptionScript : MonoBehaviour
{
    public int type;
    public bool isOpen;
    public UILabel LabelOn;
    public UILabel LabelOff;
    public Color Yellow;
    public Color Gray;
    public static int changedMusic;
    public static int changedSound;
    public static int changedEffects;
    public AudioClip audioClip;
	
	public OptionScript ()
	{
	}
	
	public virtual void Start ()
	{
		// Every OptionScript instance copies the saved preferences into the shared pending fields
		// at start.
		changedMusic = PlayerPrefs.GetInt ("Options Music");
		changedSound = PlayerPrefs.GetInt ("Options Sound");
		changedEffects = PlayerPrefs.GetInt ("Options Effects");
	}
	
	public virtual void OnEnable ()
	{
		// type 1 reads Options Music and type 3 reads Options Effects. A type outside 1 to 3
		// throws an index exception.
		isOpen = PlayerPrefs.GetInt (new string[] {
    "Options Music",
    "Options Sound",
    "Options Effects"
}[type - 1]) == 1;
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnClick ()
	{
		// The pending value is the inverse of the current state, so an open switch (1) stores 0.
		switch (type) {
case 1:
		int musicValue;
		if (isOpen)
		musicValue = 0;
		else
		musicValue = 1;
		changedMusic = musicValue;
		break;
case 2:
		int soundValue;
		if (isOpen)
		soundValue = 0;
		else
		soundValue = 1;
		changedSound = soundValue;
		break;
case 3:
		int effectsValue;
		if (isOpen)
		effectsValue = 0;
		else
		effectsValue = 1;
		changedEffects = effectsValue;
		break;
}
		// isOpen still holds the old state here, so an open switch is restyled with Off
		// highlighted in yellow with a shadow.
		if (isOpen) {
			this.LabelOn.color = Gray;
			this.LabelOn.effectStyle = UILabel.Effect.None;
			this.LabelOff.color = Yellow;
			this.LabelOff.effectStyle = UILabel.Effect.Shadow;
			this.LabelOff.effectColor = Color.black;
			this.LabelOff.effectDistance = new Vector2 (-(5), 1);
		}
		else {
			this.LabelOn.color = Yellow;
			this.LabelOn.effectStyle = UILabel.Effect.Shadow;
			this.LabelOn.effectColor = Color.black;
			this.LabelOn.effectDistance = new Vector2 (-(5), 1);
			this.LabelOff.color = Gray;
			this.LabelOff.effectStyle = UILabel.Effect.None;
		}
		if (PlayerPrefs.GetInt ("Options Sound") == 1)
		NGUITools.PlaySound (audioClip, 1f, 1f);
		this.isOpen = !this.isOpen;
	}
}
