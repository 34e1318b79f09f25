/*
 * Opens the Booty scene on click, first recording and logging play-time milestones.
 */
using UnityEngine;

[System.Serializable]
public class MenuBooty : MonoBehaviour {

    public AudioClip audioClip;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void FixedUpdate () {
	
	}	
	public void OnClick ()
	{
        if(PlayerPrefs.GetInt("Options Sound")==1)
		    NGUITools.PlaySound(audioClip,1,1);
					  // Time.time counts seconds since the game started, and Play X Min Shop holds
					  // the highest milestone reached (1 after 120 s, 2 after 300 s). A first
					  // click at 400 s with the pref at 0 sets 1, then 2, logging both events.
					  // Later clicks after 300 s log the no-shop event each time. Events are
					  // logged only when Under13 is 0, but the pref updates regardless.
					  if(Time.time > 120){
                        if (PlayerPrefs.GetInt("Play X Min Shop") < 1)
                        {
                            PlayerPrefs.SetInt("Play X Min Shop" , 1);
							if (PlayerPrefs.GetInt("Under13") == 0)
						    FlurryAndroid.logEvent("Play2minShop");
                        }
					  }
					  if(Time.time > 300){
						  
                        if (PlayerPrefs.GetInt("Play X Min Shop") < 2)
                        {
                            PlayerPrefs.SetInt("Play X Min Shop" , 2);
							if (PlayerPrefs.GetInt("Under13") == 0)
						    FlurryAndroid.logEvent("Play5minShop");
                        }
                        else
						if (PlayerPrefs.GetInt("Under13") == 0)
					    FlurryAndroid.logEvent("Play5minNoShop");
					  }
		Application.LoadLevel("Booty");
	}
}//End class MenuBooty
