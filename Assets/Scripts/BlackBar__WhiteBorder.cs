/*
 * A click plays audioClip when "Options Sound" is 1, shrinks obj by 0.3 on x and y over 0.1
 * seconds, then tweens it back to the saved scale. go is false from the click until the second
 * tween ends, so clicks in between are ignored.
 */
using System;
using UnityEngine;

[Serializable]
public class BlackBar__WhiteBorder : MonoBehaviour
{
    public GameObject obj;
    private TweenScale Ts;
    private Vector3 V;
    private bool go;
    public AudioClip audioClip;

    public BlackBar__WhiteBorder()
    {
        this.go = true;
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnClick()
    {
        if (this.go)
        {
            if (PlayerPrefs.GetInt("Options Sound") == 1)
                NGUITools.PlaySound(audioClip, 1f, 1f);
            V = this.obj.transform.localScale;
            Ts = TweenScale.Begin(this.obj, 0.1f, V - new Vector3(0.3f, 0.3f, 0));
            Ts.eventReceiver = this.gameObject;
            // Tween callbacks are looked up by method name, so renaming onFinshed or outthis
            // breaks the chain.
            Ts.callWhenFinished = "onFinshed";
            this.go = false;
        }
    }

    public void onFinshed()
    {
        Ts = TweenScale.Begin(this.obj, 0.1f, V);
        Ts.eventReceiver = this.gameObject;
        Ts.callWhenFinished = "outthis";
    }

    public void outthis()
    {
        this.go = true;
    }
}
