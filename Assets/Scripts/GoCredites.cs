using UnityEngine;


[System.Serializable]
public class GoCredites : MonoBehaviour {
	
	//====定义变量====
    public AudioClip audioClip;
	
	//====开始前的动作====
	public void Start () {
	
	}//End start()
	
	//====每帧刷新====
	public void Update () 
	{
	
	}//End update()
	
	//====限定行为描述(按钮)====
	
	//====按键之后====
	
	public void OnClick ()
	{
			// Sound plays only when the stored option is exactly 1; an unset key reads 0.
			if(PlayerPrefs.GetInt("Options Sound")==1)
				NGUITools.PlaySound(audioClip,1,1);
		
		Application.LoadLevel("Credits");
	}
	
}//End class GoCredites
