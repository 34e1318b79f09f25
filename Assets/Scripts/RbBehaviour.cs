/*
 * While CharacterManager.cameraActivated is later than the current time, hides this object and
 * disables its collider. Otherwise the object is shown again and its collider re-enabled when it
 * has one.
 */
using UnityEngine;
using System;

[Serializable]
public class RbBehaviour : MonoBehaviour
{
    public bool soundflag;
    public AudioClip Rb_SoundOFF;
    public AudioSource clipsource;
	
	public RbBehaviour ()
	{
	}
	
	public virtual void Start ()
	{
		soundflag = true;
	}
	
	public virtual void Update ()
	{
		if (!(CharacterManager.cameraActivated - Time.time <= 0)) {
			gameObject.renderer.enabled = false;
			gameObject.collider.enabled = false;
			// soundflag is never set back to true, so the off sound plays on only the first hidden
			// frame of the object's life.
			if (soundflag) {
				if (PlayerPrefs.GetInt ("Options Sound") == 1) {
					NGUITools.PlaySound (Rb_SoundOFF, 1f, 1f);
					this.clipsource.audio.loop = false;
					this.clipsource.audio.clip = Rb_SoundOFF;
					this.clipsource.audio.Play ();
				}
				soundflag = false;
			}
		}
		else {
			gameObject.renderer.enabled = true;
			if( gameObject.collider )
				gameObject.collider.enabled = true;
		}
	}
}
