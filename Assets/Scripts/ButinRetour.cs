/*
 * Loads the "Booty" scene and resets CollectionsLoca.id to 0, either after a click's
 * shrink-and-restore tween or on Escape. Escape is honoured only while buyPanel is unset or
 * inactive and Help_Ok.goes is true.
 */
using System;
using UnityEngine;

[Serializable]
public class ButinRetour : MonoBehaviour
{
    private TweenScale Ts;
    private Vector3 V;
    public GameObject buyPanel;
    public AudioClip audioClip;
    private bool go;

    public ButinRetour()
    {
        this.go = true;
    }

    public void Start()
    {
    }

    public void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
            if (buyPanel == null || !buyPanel.gameObject.activeSelf)
                if (Help_Ok.goes)
                    this.outthis();
        // Resets the shared flag every frame after the check, so a false value set elsewhere
        // blocks only the next Escape check unless it is set again.
        Help_Ok.goes = true;
    }

    public void OnClick()
    {
        if (go)
        {
            if (PlayerPrefs.GetInt("Options Sound") == 1)
                NGUITools.PlaySound(audioClip, 1f, 1f);
            V = this.transform.localScale;
            Ts = TweenScale.Begin(this.gameObject, 0.1f, V - new Vector3(0.3f, 0.3f, 0));
            Ts.eventReceiver = this.gameObject;
            Ts.callWhenFinished = "onFinshed";
        }
    }

    public void onFinshed()
    {
        Ts = TweenScale.Begin(this.gameObject, 0.1f, V);
        Ts.eventReceiver = this.gameObject;
        Ts.callWhenFinished = "outthis";
    }

    public void outthis()
    {
        this.go = false;
        Application.LoadLevel("Booty");
        CollectionsLoca.id = 0;
    }
}
