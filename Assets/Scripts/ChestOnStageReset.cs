/*
 * Caches the object's exSprite in Awake and resets it to sprite index 0 of its current atlas each
 * time the object is enabled.
 */
using UnityEngine;
[System.Serializable]
public class ChestOnStageReset:MonoBehaviour{
	private exSprite sp;
	public ChestOnStageReset():base(){
	}//ChestOnStageReset()
	public void Awake(){
		this.sp=(exSprite)this.gameObject.GetComponent(typeof(exSprite));
	}
	public void Start(){
	}
	public void OnEnable(){
		this.sp.SetSprite(this.sp.atlas,0,true);
	}
	public void Main(){
	}
}
