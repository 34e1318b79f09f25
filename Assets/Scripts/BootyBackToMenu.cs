/*
 * Loads the "Menu" scene and resets CollectionsLoca.id to 0, either at once on Escape or after a
 * click's press animation. The press animation shrinks the object by 0.3 on x and y over 0.1
 * seconds and grows it back, and its finish callback then loads the scene. go is cleared only in
 * outthis, so clicks are still accepted during the tweens.
 */
using System;
using UnityEngine;

[Serializable]
public class BootyBackToMenu : MonoBehaviour
{
    private TweenScale Ts;
    private Vector3 V;
    private bool go;
    public AudioClip audioClip;

    public BootyBackToMenu()
    {
        this.go = true;
    }

    public void Start()
    {
    }

    public void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
            this.outthis();
    }

    public void OnClick()
    {
        if (go)
        {
            if (PlayerPrefs.GetInt("Options Sound") == 1)
                NGUITools.PlaySound(audioClip, 1f, 1f);
            V = this.transform.localScale;
            Ts = TweenScale.Begin(base.gameObject, 0.1f, V - new Vector3(0.3f, 0.3f, 0));
            Ts.eventReceiver = this.gameObject;
            Ts.callWhenFinished = "onFinshed";
        }
    }

    public void onFinshed()
    {
        Ts = TweenScale.Begin(base.gameObject, 0.1f, V);
        Ts.eventReceiver = this.gameObject;
        Ts.callWhenFinished = "outthis";
    }

    public void outthis()
    {
        this.go = false;
        Application.LoadLevel("Menu");
        // Runs after the load call within the same method, so the reset happens on both the Escape
        // path and the click path.
        CollectionsLoca.id = 0;
    }
}
