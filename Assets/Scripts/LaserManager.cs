/*
 * Turns this object's renderer and collider off while CharacterManager.cameraActivated lies in the
 * future and back on once that time passes. When the object switches off, it plays a switch-off
 * sound once if sound is enabled in the options.
 */
using System;
using UnityEngine;

[Serializable]
public class LaserManager : MonoBehaviour
{

    public AudioClip PROPS_SoundOFF;

    public bool soundflag;

    public AudioSource clipsource;

    public LaserManager()
    {
    }

    public virtual void Start()
    {
        this.soundflag = true;
    }

    public virtual void Update()
    {
        // A value of zero or below means the activation time has been reached or has passed.
        if ((CharacterManager.cameraActivated - Time.time) <= 0)
        {
            base.gameObject.renderer.enabled = true;
            base.gameObject.collider.enabled = true;
            // Resetting the flag lets the next deactivation play the sound again.
            this.soundflag = true;
            return;
        }
        else
        {
            base.gameObject.renderer.enabled = false;
            base.gameObject.collider.enabled = false;
            if (!this.soundflag)
            {
                return;
            }
            else
            {
                if (PlayerPrefs.GetInt("Options Sound") == 1)
                {
                    this.clipsource.audio.loop = false;
                    this.clipsource.audio.clip = this.PROPS_SoundOFF;
                    this.clipsource.audio.Play();
                }
                // Cleared even when sound is off, so the clip is not attempted on every hidden
                // frame.
                this.soundflag = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
