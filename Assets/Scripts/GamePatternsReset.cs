/*
 * Records this object's transform and its local position at Start time in private fields.
 */
using System;
using UnityEngine;


[System.Serializable]
public class GamePatternsReset : MonoBehaviour
{
	public exSpriteAnimClip defaultAnim;
	
	Transform myTransform;
	
	bool init;
	Vector3 myPosition;

	// Use this for initialization
	public virtual void  Start (){
		myTransform = gameObject.transform;
		myPosition = gameObject.transform.localPosition;
	}

	public virtual void  Main (){}
}
