/*
 * An empty MonoBehaviour whose Start, Update and Main methods do nothing.
 */
using UnityEngine;
[System.Serializable]
public class GameGUI:MonoBehaviour{
	public GameGUI():base(){
	}//GameGUI()
	public void Start(){
	}
	public void Update(){
	}
	public void Main(){
	}
}
