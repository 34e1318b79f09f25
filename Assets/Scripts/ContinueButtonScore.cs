/*
 * Press animation for a button that leads to the Score scene. OnClick shrinks obj by 0.3 over 0.2
 * s, onFinshed scales it back, and outthis then loads the scene.
 */
using UnityEngine;

public class ContinueButtonScore : MonoBehaviour
{
    public GameObject obj;
    private TweenScale Ts;
    private Vector3 V;

    bool go = true;

    void Start()
    {

    }

    void Update()
    {
        // On Android, the back key goes through the same click path, guarded by go.
        if(Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape))
        {
            OnClick();
        }
    }

    void outthis()
    {
        go = true;
        Application.LoadLevel("Score");
    }

    void OnClick()
    {
        if (go)
        {
            V = obj.transform.localScale;
            Ts = TweenScale.Begin(obj, 0.2f, V - new Vector3(0.3f, 0.3f, 0));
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
