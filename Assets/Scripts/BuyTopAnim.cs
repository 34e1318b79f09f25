using UnityEngine;

[System.Serializable]
public class BuyTopAnim : MonoBehaviour
{
	
	bool action = true;
	float duration = 0.5f;
	
	// Use this for initialization
	public void Start ()
	{
	
	}
	
	// Update is called once per frame
	public void Update ()
	{
		
		// The flag makes the move run only once, on the first Update.
		if(action == true){
			action = false;
			playAnimation();
		}
	}
	
	public void playAnimation(){
		// Moves to y 0 over 0.5 s, then iTween calls saleAnimation by name on this object.
		iTween.MoveTo( gameObject,  iTween.Hash( "y",0,"time",duration , "oncomplete","saleAnimation" ,"easetype","linear","name", "moveDown" ) );
	}
	
	public void saleAnimation(){
		
	}
}
