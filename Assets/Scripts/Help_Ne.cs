/*
 * Dismisses a help popup. A click squeezes two objects and restores them, then outthis marks the
 * current help topic named in OptionOutfits.str as not to be shown again by writing 0 to the pref
 * of that name, and hides PopupHelp.
 */
using UnityEngine;

[System.Serializable]
public class Help_Ne : MonoBehaviour
{	
	//====attach Object And Script (按钮)====
	public GameObject[]obj ;
	private TweenScale Ts;
    private Vector3 V1;
    private Vector3 V2;
	
	//====其他变量====
	private bool go = true;
	public GameObject PopupHelp;

    //====音效====
    public AudioClip audioClip;
	
	//====开始前的动作====
	public void Start () {
		
	}//End start()
	
	//====每帧刷新====
	public void Update () 
	{
	}//End update()
	
	//====限定行为描述(按钮)====

	
	//====OnClick====
	public void OnClick ()
	{
		// Ignores clicks until outthis re-arms go at the end of the tween chain.
		if(!go) return;
		if(PlayerPrefs.GetInt("Options Sound")==1)
            NGUITools.PlaySound(audioClip,1,1);
	
		V1 = obj[0].transform.localScale;
		V2 = obj[1].transform.localScale;
		// Only obj[0]'s tween carries the callback that leads to outthis.
		Ts = TweenScale.Begin(obj[0],.1f,V1-new Vector3(101.4f,21*1.0f,0f));
		TweenScale.Begin(obj[1],.1f,V2-new Vector3(15*1.0f,15*1.0f,0f));
		Ts.eventReceiver =this.gameObject;
		Ts.callWhenFinished ="onFinshed";
		go = false;
	}
	public void onFinshed()
	{
		
		Ts = TweenScale.Begin(obj[0],.1f,V1);
		TweenScale.Begin(obj[1],.1f,V2);
		Ts.eventReceiver =this.gameObject;
		Ts.callWhenFinished ="outthis";
		
	}
	
	
	public void outthis ()
	{
		go = true;
		// A name not in this chain writes nothing, but the popup still closes.
		if(OptionOutfits.str == "Help Outfits Displayed")
		{
			PlayerPrefs.SetInt(OptionOutfits.str, 0);
		}
		else if(OptionOutfits.str == "Help Bonus Displayed")
		{
			PlayerPrefs.SetInt(OptionOutfits.str, 0);
		}
		else if(OptionOutfits.str == "Help Gadgets1 Displayed")
		{
			// Gadgets1 also moves the topic on to Gadgets2; the else-if chain keeps the Gadgets2
			// pref from being cleared in this same call.
			PlayerPrefs.SetInt(OptionOutfits.str, 0);
			OptionOutfits.str = "Help Gadgets2 Displayed";
		}
		else if(OptionOutfits.str == "Help Gadgets2 Displayed")
		{
			PlayerPrefs.SetInt(OptionOutfits.str, 0);
		}
		else if(OptionOutfits.str == "Help Skills Displayed")
		{
			PlayerPrefs.SetInt(OptionOutfits.str, 0);
		}
		else if(OptionOutfits.str == "Help Challenges Displayed")
		{
			PlayerPrefs.SetInt(OptionOutfits.str, 0);
		}
		else if(OptionOutfits.str == "Help Collections Displayed")
		{
			PlayerPrefs.SetInt(OptionOutfits.str, 0);
		}
		else if(OptionOutfits.str == "Help Statistics Displayed")
		{
			PlayerPrefs.SetInt(OptionOutfits.str, 0);
		}
		else if (OptionOutfits.str == "Help More Diamonds Displayed")
		{
			PlayerPrefs.SetInt(OptionOutfits.str, 0);
		}
		
			PopupHelp.gameObject.SetActive(false);
		
	}
}//End class Help_Ne
