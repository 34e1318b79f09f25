/*
 * Bobs the price bar: playAnimation sets a flag, the next Update waits one second, and then
 * moveDown and moveUp call each other through iTween oncomplete until stopAnimation restores the y
 * saved in Start.
 */
using UnityEngine;
[System.Serializable]
public class BuyTopPriceAnim : MonoBehaviour
{
	
	bool action = false;
	float duration = 0.90f;
	Vector3 self_position;
	
	public void Awake ()
	{
	}
	
	// Use this for initialization
	public void Start ()
	{
		self_position = new Vector3(gameObject.transform.position.x , gameObject.transform.position.y , gameObject.transform.position.z);
	}
	
	// Update is called once per frame
	public void Update ()
	{
		if(action)
		{
			action = false;
			// Tweening from and to the same value only produces the 1 s delay before moveDown.
			iTween.ValueTo(gameObject, iTween.Hash("delay", 1f, "from", self_position, "to", self_position, "onupdate", "" , "oncomplete", "moveDown"));
		}
	}
	
	public void moveDown(){
		iTween.Stop (gameObject);
		// Each step moves 0.019573 units from the current y over 0.9 s, after Stop cancels any
		// running tween.
		iTween.MoveTo( gameObject,  iTween.Hash( "y",getYPosition() - 0.019573f,"time", duration , "oncomplete","moveUp" ,"easetype","linear","name", "moveDown" ) );
	}
	public void moveUp(){
		iTween.Stop (gameObject);
		iTween.MoveTo( gameObject,  iTween.Hash( "y",getYPosition() + 0.019573f, "time", duration, "oncomplete","moveDown" ,"easetype","easeInQuad","name", "moveUP" ) );
	}
	
	public void playAnimation(){
		action = true;
	}
	public void stopAnimation(){
		iTween.Stop (gameObject);
		Vector3 position = gameObject.transform.position;
		position.y = self_position.y;
		gameObject.transform.position = position;
		
	}
	public float getYPosition()
	{
		return gameObject.transform.position.y;
	}
}
