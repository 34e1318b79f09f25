/*
 * On its first LateUpdate, sets GameManager.gameInitialized to true if it is not already set, then
 * removes only this component.
 */
using UnityEngine;
[System.Serializable]
public class GameInitializationValidation:MonoBehaviour{
	public GameInitializationValidation():base(){
	}//GameInitializationValidation()
	public void LateUpdate(){
		if(!GameManager.gameInitialized){
			GameManager.gameInitialized=true;
		}//if
		Object.Destroy(this);
	}
	public void Main(){
	}
}
