	/*
	 * Opens the same privacy policy page after a click with a short press animation on obj, and
	 * also opens it whenever Escape is released.
	 */
	using UnityEngine;

	[System.Serializable]
	public class GoTos : MonoBehaviour {
		
		
		//====attach Object And Script (按钮)====
		public GameObject obj ;
		private TweenScale Ts;
	    private Vector3 V;
		
		//====其他变量====
		private bool go = true;
		
		//====音效====
	    public AudioClip audioClip;
		
		//====开始前的动作====
		public void Start () {
		
		}//End start()
		
		//====每帧刷新====
		public void Update () 
		{ 
			// Checked every frame; each Escape release opens the page without the animation or the
			// go guard.
			if(Input.GetKeyUp(KeyCode.Escape)) outthis();
		}//End update()
		
		//====限定行为描述(按钮)====
		
		//====按键之后====
		
		public void outthis()
		{	
			go = true;
			Application.OpenURL("http://www.game-publisher.example/privacy/");
		}
		public void OnClick ()
		{
		if(go == true)
		{
			if(PlayerPrefs.GetInt("Options Sound")==1)
				NGUITools.PlaySound(audioClip,1,1);
		// With no obj the page opens at once and go never turns false.
		if (obj == null)
			outthis();
		else
		{
		V = obj.transform.localScale;
		Ts = TweenScale.Begin(obj,.1f,V-new Vector3(0.3f,0.3f,0f));
		Ts.eventReceiver =this.gameObject;
		Ts.callWhenFinished ="onFinshed";
		go = false;
		}
		}
		}
		public void onFinshed()
		{
	        Ts = TweenScale.Begin(obj, .1f, V);
			Ts.eventReceiver =this.gameObject;
			Ts.callWhenFinished ="outthis";
		}
}//End Class GoTos
