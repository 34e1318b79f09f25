/*
 * Same answer button as Coppa_Ne, but it saves "Under13" = 0 before loading "Menu" and hiding
 * PopupHelp. Update also quits the app on Escape and sets the static goes to false every frame.
 */
using UnityEngine;


 [System.Serializable]
public class Coppa_Ok : MonoBehaviour
{


		
		
		
		public GameObject[] obj;
		private TweenScale Ts;
		private Vector3 V1;
		private Vector3 V2;
		private bool go;
		
		[System.NonSerialized]
		public static bool goes = true;
		public GameObject PopupHelp;
		
		public AudioClip audioClip;
	
		public Coppa_Ok()
		{
			go = true;
		}
				
	
		public virtual void Start ()
		{
			
		}
		
		
		public virtual void Update ()
		{	
			
				// On Android the back button arrives as KeyCode.Escape, so pressing back quits
				// while the prompt is active.
				if(Input.GetKeyUp(KeyCode.Escape))   Application.Quit();
				goes = false;
		}		
		
	
		
		public virtual void  OnClick ()
		{				
				if(!go) return;
					if(PlayerPrefs.GetInt("Options Sound")==1)
				NGUITools.PlaySound(audioClip);
			
				V1=obj[0].transform.localScale;
				V2=obj[1].transform.localScale;
				Ts = TweenScale.Begin(obj[0], 0.1f, V1-new Vector3(101.4f,21,0) ) ;
				TweenScale.Begin(obj[1], 0.1f, V2-new Vector3(15,15,0) ) ;
				Ts.eventReceiver = gameObject;
				Ts.callWhenFinished = "onFinshed";
				go = false;

		}
		
		
		public virtual void  onFinshed()
		{
			Ts=TweenScale.Begin(obj[0],0.1f, V1);
			TweenScale.Begin(obj[1],0.1f, V2);
			Ts.eventReceiver = gameObject;
			Ts.callWhenFinished = "outthis";
		}
		
		public virtual void  outthis()
		{
			go = true;
			PlayerPrefs.SetInt("CoppaAsked", 1);
			// 0 here against 1 in Coppa_Ne is the only difference in saved data between the two
			// answers.
			PlayerPrefs.SetInt("Under13", 0);
			Application.LoadLevel("Menu");
			PopupHelp.gameObject.SetActive(false);
		}
		

}
