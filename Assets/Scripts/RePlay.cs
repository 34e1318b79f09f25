/*
 * Replay button: a click hides the banner and plays an optional sound. Two 0.1 s tweens shrink obj
 * and scale it back, and then the GamePlay scene loads.
 */
using UnityEngine;

public class RePlay : MonoBehaviour {
	public AudioClip audioClip;
	
	private TweenScale Ts;
	private Vector3 V;
	public GameObject obj;


    bool go =true;
    void outthis()
    {
        Application.LoadLevel("GamePlay");
    }
	
	void OnClick()
	{
        if (go)
        {
		
            MainMenuAdsAndroid.hiddenBanner();
		
            //Audio Bouton
            //ajout du if pour gerer le son
            if (PlayerPrefs.GetInt("Options Sound") == 1)
            {
                NGUITools.PlaySound(audioClip);
            }
            V = obj.transform.localScale;
            // obj shrinks by 64.92 by 72 units. go is never set back to true here, so only the
            // first click takes effect before the scene loads.
            Ts = TweenScale.Begin(obj, 0.1f, V - new Vector3(64.92f, 72, 0));
            Ts.eventReceiver = gameObject;
            Ts.callWhenFinished = "onFinshed";
            go = false;
        }
	}
    void onFinshed()
    {
        Ts = TweenScale.Begin(obj, 0.1f, V);
        Ts.eventReceiver = gameObject;
        Ts.callWhenFinished = "outthis";
	}
}
