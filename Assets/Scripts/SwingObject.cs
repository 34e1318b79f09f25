/*
 * Swings this object 180 degrees around a pivot 300 units above its start position at 400 degrees
 * per second, then removes only this component, leaving the object where it stopped. At Start its
 * ObstacleManager is made neither solid nor a platform, and a platform is retyped RemovedPlatform.
 * ObstacleManager.OnEnable and ShadowManagerHero both react to that type.
 */
using UnityEngine;

[System.Serializable]
public class SwingObject : MonoBehaviour
{
	Vector3 pivotPointFromObjectCenter;
	float speedFactor;
	float angle;
	
	public SwingObject ()
	{
		pivotPointFromObjectCenter = new Vector3(0, 300, 0);
		speedFactor = 400;
	}
	
	public virtual void Start ()
	{
		// The pivot is fixed in world space from the position at Start and does not follow the
		// object afterwards.
		pivotPointFromObjectCenter += gameObject.transform.position;
		if ((GetComponent(typeof(ObstacleManager)) as ObstacleManager))
		{
		    if ((GetComponent(typeof(ObstacleManager)) as ObstacleManager).platform || (GetComponent(typeof(ObstacleManager)) as ObstacleManager).type == ObjectType.Platform)
			   (GetComponent(typeof(ObstacleManager)) as ObstacleManager).type = ObjectType.RemovedPlatform;
			(GetComponent(typeof(ObstacleManager)) as ObstacleManager).solid = false;
			(GetComponent(typeof(ObstacleManager)) as ObstacleManager).platform = false;
		}
	}
	
	public virtual void Update ()
	{
		// angle adds the same amount passed to RotateAround, so it tracks the degrees turned. At
		// 60 fps each step is about 6.67 degrees, so the swing takes about 27 frames and may
		// overshoot 180 slightly.
		angle += Time.deltaTime * speedFactor;
        gameObject.transform.RotateAround(pivotPointFromObjectCenter, Vector3.forward, Time.deltaTime * speedFactor);
		if (angle >= 180)
		   Destroy(this);
	}

}
