/*
 * Button that pulses two objects together on click. Each one shrinks by 0.3 on x and y, then
 * returns to the scale saved in V. The go flag blocks new clicks until outthis runs at the end of
 * the pulse.
 */
using UnityEngine;

public class MoreDiamsRestoreButton : MonoBehaviour {
	
	public GameObject Store;
	public GameObject[] obj;
	
	
	private TweenScale Ts;
	
	private Vector3[] V = new Vector3[2];
	
	private bool go=true;
	

	public AudioClip audioClip;
	

	// Use this for initialization
	public virtual void  Start (){}
	
	// Update is called once per frame
	public virtual  void  Update (){}

	
	public virtual  void  outthis ()
	{
		go=true;
		if(MoreDiamondsLoc.isInternetOn && PlayerPrefs.GetInt("TEST_PROUT")==1){

		}
	}
	
	public virtual  void  OnClick ()
	{
		Debug.Log(1);
		if(go){
			if(PlayerPrefs.GetInt ("Options Sound") == 1)
				NGUITools.PlaySound(audioClip, 1f, 1f);
			// obj needs at least two entries, and V has exactly two slots, one per object, indexed
			// alongside it.
			for(int i=0;i<2;i++){
				V[i]=obj[i].transform.localScale;
			
				Ts= TweenScale.Begin(obj[i],0.1f,V[i]-new Vector3(0.3f,0.3f,0));
			
				Ts.eventReceiver=this.gameObject;
				Ts.callWhenFinished="onFinshed";
			}
			
			go=false;
		}
	}
	
	public virtual  void  onFinshed ()
	{
		for(int i=0;i<2;i++)
			{
				Ts=TweenScale.Begin(obj[i],0.1f,V[i]);
				
				Ts.eventReceiver=this.gameObject;
				Ts.callWhenFinished="outthis";
		}
	}
	
	public virtual void  Main (){}
	
}
