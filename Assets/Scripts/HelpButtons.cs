using UnityEngine;

public class HelpButtons : MonoBehaviour {
	public GameObject[] sprite = new GameObject[5];
	public UISprite spriteOther;
	UISprite spriteThis;
	public UILabel labelPage;
	/// <summary>
	/// Static, so every help button shares one page; each Start puts it back to 0.
	/// </summary>
	private static int pageIndex;
	private const int maxNumber = 5;
	public AudioClip audioClip;
	private TweenScale Ts;
	private Vector3 V;
	public GameObject obj;
	
	bool go = true;

	
	// Use this for initialization
	void Start () {
		pageIndex = 0;
        // Hides every page but the first; sprite must hold maxNumber entries.
        for (int i = 0; i < maxNumber; i++)
        {
            if (i != pageIndex)
            {
                sprite[i].SetActive(false);
            }
        }
		spriteThis = (UISprite) gameObject.GetComponent("UISprite");
		
		//Choping number in label		
		///L'index dans la boucle for commence en [0] donc le numero... On fait +1		
		//Concatenation d'une chaine vide avec la variable en string
		labelPage.text = string.Empty+(pageIndex+1)+"/"+maxNumber;
		
		
		
	}
	
	// Update is called once per frame
	void Update () {

	}

    void outthis()
    {
		go = true;

		// The tag sets the direction: "precedent" goes back, "suivant" goes forward.
		if(tag == "precedent")
		{
			// Leaving the last page changes the other button's sprite; arriving at page 0 switches
			// this button to the black bar.
			if(pageIndex == 4)
		    {
			    spriteOther.spriteName = "YelloBar_Short";
		    }
		    else if (pageIndex == 1)
		    {
			    spriteThis.spriteName = "BlackBar__WhiteBorder";
		    }
	
		    // Pages stop at 0, so a back tap on the first page does nothing.
		    if(pageIndex >0)
		    {
			    Change(pageIndex-1);
		    }
		}
		else if (tag == "suivant")
		{
			// Arriving at the last page switches this button to the black bar; leaving page 0
			// changes the other one.
			if(pageIndex == 3)
		    {
			    spriteThis.spriteName = "BlackBar__WhiteBorder";
		    }
		    else if (pageIndex == 0)
		    {
			    spriteOther.spriteName = "YelloBar_Short";
		    }
		    //L'index de la boucle s'arrete a 3, on additionne un apres car il commence a [0]
		    if(pageIndex <4)
		    {
			    Change(pageIndex+1);
		    }
		}		
    }

	void Change(int id)
	{
		// Uses the old pageIndex, so this must run before pageIndex is updated.
		sprite[pageIndex].gameObject.SetActive(false);
		sprite[id].gameObject.SetActive(true);
		// Shown one-based, e.g. id 2 gives "3/5".
		labelPage.text = string.Empty+(id+1)+"/"+maxNumber;
		
		pageIndex = id;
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
            V = obj.transform.localScale;
            Ts = TweenScale.Begin(obj, 0.1f, V - new Vector3(0.3f, 0.3f, 0));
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
