/*
 * Start clears the static dogOff flag, which all instances share, and sets this instance's flag to
 * true.
 */
using UnityEngine;
[System.Serializable]
public class DogManager:MonoBehaviour{
	[System.NonSerialized]
	public static bool dogOff;
	public AudioSource clipsource;
	public AudioClip Rb_DogOFF;
	public bool flag;
	public DogManager():base(){
	}//DogManager()
	public void Start(){
		DogManager.dogOff=false;
		this.flag=true;
	}
	public void Main(){
	}
}
