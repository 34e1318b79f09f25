/*
 * Opens the options screen from the menu. A click plays a short tween on obj, or none when obj is
 * null, then outthis hides the menu panel and shows the option and back panels. On an object
 * tagged Options, it also colours the on/off labels to match the stored music, sound and effects
 * settings.
 */
using UnityEngine;

[System.Serializable]
public class MenuOption : MonoBehaviour {
	
	//====初始化（部件）====
	public GameObject menuPanel;
	public GameObject optionPanel;
	public GameObject backPanel;
	
	//====attach Object And Script (按钮)====
	public GameObject obj ;
	private TweenScale Ts;
    private Vector3 V;
	
	//====其他变量====
	private bool go = true;
	
	//====音效====
    public AudioClip audioClip;
	
	//====Labels====
	public UILabel[] LabelOn = new UILabel[3];
	public UILabel[] LabelOff = new UILabel[3];
	public Color Yellow;
	public Color Gray;
	
	//====开始前的动作====
	public void Start () {
		// Achievement handling runs once when this component starts.
		AchievementsHandler.HandleAchievements();
	}//End start()
	
	//====每帧刷新====
	public void FixedUpdate () 
	{
	}//End update()
	
	//====限定行为描述(按钮)====
	
	//outthis()
	public void outthis ()
	{       
		go = true;
		menuPanel.gameObject.SetActive(false);
        optionPanel.gameObject.SetActive(true);
        backPanel.gameObject.SetActive(true);
	
		if(this.tag == "Options")
		{	
			  // Index i links each pref to LabelOn[i] and LabelOff[i], so both arrays need three
			  // labels in this order.
			  string[] str = {"Options Music", "Options Sound", "Options Effects"};	
			  for (int i = 0; i < 3; i++) {
				  // Any value other than 1, including an unset pref read as 0, counts as off: the
				  // Off label is highlighted yellow with a black shadow and the On label is
				  // greyed.
				  if(PlayerPrefs.GetInt(str[i]) != 1)
				  {
						  LabelOn[i].color = Gray;
						  LabelOn[i].effectStyle = UILabel.Effect.None;
						  LabelOff[i].color = Yellow;
						  LabelOff[i].effectStyle = UILabel.Effect.Shadow;
						  LabelOff[i].effectColor  = Color.black;
						  // Shadow offset is (-5, 1), since -1 × (26 − 21) = -5.
						  LabelOff[i].effectDistance = new Vector2(-1*(26-21), 1);
				  }
						  
				  else
				  {
						  LabelOn[i].color = Yellow;
						  LabelOn[i].effectStyle = UILabel.Effect.Shadow;
						  LabelOn[i].effectColor  = Color.black;
						  LabelOn[i].effectDistance = new Vector2(-1*(26-21), 1);
						  LabelOff[i].color = Gray;
						  LabelOff[i].effectStyle = UILabel.Effect.None;
				  }
			  }
		}
		
	}
	
	//OnClick()
	public void OnClick ()
	{
		if(go == true)
		{
		if(PlayerPrefs.GetInt("Options Sound")==1)
			NGUITools.PlaySound(audioClip,1,1);
		
		// Without obj the panels switch at once and go stays true.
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
	}	// Onclick()
	
	//back()
	public void onFinshed()
	{
		Ts = TweenScale.Begin(obj,.1f,V);
		Ts.eventReceiver =this.gameObject;
		Ts.callWhenFinished ="outthis";
	}//onFinshed
}//End Class MenuOption
