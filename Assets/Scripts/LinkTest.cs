	/*
	 * Button for the GMG feature of MainMenuAdsAndroid: Start activates it, a click plays a
	 * shrink-and-restore tween on this object, outthis shows it, and readGMGConfig shows or hides
	 * the button.
	 */
	using UnityEngine;

	[System.Serializable]
	public class LinkTest : MonoBehaviour
	{	
		private bool go = true;
		private Vector3 V;
		private TweenScale Ts;
		public AudioClip audioClip;
		public void Start () 
	{
		MainMenuAdsAndroid.activeGMG();
	}
	public void Update () 
	{
	}
		
		//====OnClick====
		public void OnClick ()
	{
		if(go == true)
		{
			//播放声音
			if(PlayerPrefs.GetInt("Options Sound")==1)
		    	NGUITools.PlaySound(audioClip,1,1);
			
			//缩放
			V = this.gameObject.transform.localScale;
			// Shrinks by (15, 15), which is 0.3 × 50 on both axes, over 0.2 s.
			Ts = TweenScale.Begin(this.gameObject,.2f,V-new Vector3(0.3f*50,1*0.3f*50,0f));
			Ts.eventReceiver =this.gameObject;
			Ts.callWhenFinished ="onFinshed";
			
			go = false;
		}
	}
		
		//back()
	public void onFinshed()
	{
			Ts = TweenScale.Begin(this.gameObject,.2f,V);
			Ts.eventReceiver =this.gameObject;
			Ts.callWhenFinished ="outthis";
	}//onFinshed
		
		
	//outthis()
		public void outthis ()
	{
		go = true;
		
		MainMenuAdsAndroid.showGMG();
	}


	public void readGMGConfig(string active){
		// Case-sensitive: only exactly "Yes" keeps the button active; any other string hides it.
		if (active.Equals("Yes"))
			this.gameObject.SetActive(true);
		else
			this.gameObject.SetActive(false);
	}
}//End Class LinkTest
