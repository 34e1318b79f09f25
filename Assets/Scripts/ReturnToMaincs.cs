/*
 * Back-to-menu button: a click plays an optional sound, then shrinks obj by 64.92 by 72 over 0.2 s
 * and restores it. The last callback loads the Menu scene.
 */
using UnityEngine;

public class ReturnToMaincs : MonoBehaviour {
	
	private TweenScale Ts;
	private Vector3 V;
	public GameObject obj;
	public AudioClip audioClip;

    bool go = true;
    void outthis()
    {
        // Stops all running iTween animations before the scene switch.
        iTween.Stop();
        Application.LoadLevel("Menu");
    }

    void OnClick()
    {
        if (go)
        {
            //Audio Bouton
            //ajout du if pour gerer le son
            if (PlayerPrefs.GetInt("Options Sound") == 1)
            {
                NGUITools.PlaySound(audioClip);
            }

            V = obj.transform.localScale;
            Ts = TweenScale.Begin(obj, 0.2f, V - new Vector3(64.92f, 72, 0));
            Ts.eventReceiver = gameObject;
            Ts.callWhenFinished = "onFinshed";
            go = false;
        }
    }

    void onFinshed()
    {
        Ts = TweenScale.Begin(obj, 0.2f, V);
        Ts.eventReceiver = gameObject;
        Ts.callWhenFinished = "outthis";
    }
}
