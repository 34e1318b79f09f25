/*
 * Back button that returns to the Collections scene on click or when Escape is released. A click
 * plays an optional sound and shrinks the object by 0.3 on x and y over 0.05 s. onFinshed then
 * restores the scale, and when that tween ends outthis loads the scene.
 */
using UnityEngine;

public class CollectionsPaintingRetour : MonoBehaviour {
	
	private TweenScale Ts;
	private Vector3 V;
	public UILabel BackToCo;

    public AudioClip audioClip;

    bool go = true;
	
	// Use this for initialization
	void Start () {
	
		BackToCo.text = LocCtrl.i.db.GetMessage(13);
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            outthis();
        }
	}

    void OnClick()
    {
        if (go)
        {
            //Audio Bouton
            if (PlayerPrefs.GetInt("Options Sound") == 1)
            {
                NGUITools.PlaySound(audioClip);
            }

            V = transform.localScale;
            // The go flag blocks repeat clicks while the two tweens run; Escape skips it and loads
            // at once.
            Ts = TweenScale.Begin(gameObject, 0.05f, V - new Vector3(0.3f, 0.3f, 0));
            Ts.eventReceiver = gameObject;
            Ts.callWhenFinished = "onFinshed";
            go = false;
        }
    }

    void onFinshed()
    {
        Ts = TweenScale.Begin(gameObject, 0.05f, V);
        Ts.eventReceiver = gameObject;
        Ts.callWhenFinished = "outthis";
    }

    void outthis()
    {
        go = true;
        Application.LoadLevel("Collections");
    }
}
