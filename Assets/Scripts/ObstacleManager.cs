/*
 * Obstacle variant of ObjectManager that carries collision, animation and speed settings. In each
 * Update while the game has started and is not paused, a non-zero speedMultiplicator.x moves the
 * object along x by levelSpeedStep times that factor. When an object typed RemovedPlatform is
 * enabled again, OnEnable mirrors its y, clears its rotation and turns it back into a solid
 * platform of type Obstacle, undoing what SwingObject sets.
 */
using UnityEngine;

[System.Serializable]
public class ObstacleManager : ObjectManager
{
	public bool platform;
	public bool alarm;
	public bool solid;
	public bool passThroughGuard;
	public float blockingDelay;
	public Vector2 speedMultiplicator;
	public exSpriteAnimClip collideAnim;
	public exSpriteAnimClip angerAnim;
	public exSpriteAnimClip gameOverAnim;
	public string ThiefCollidType;
	public string ThiefGameOverAnim;
	public float slowingValue;
	public float collidYValue;
	public float collidXValue;
	public float collidYHeroValue;
	public float collidXHeroValue;
	public bool reboundOnTop;
	public bool lethal;
	float originX;
	Transform myTransform;
	
	public ObstacleManager ()
	{
		solid = true;
		speedMultiplicator = new Vector2(0, 0);
		ThiefCollidType = string.Empty;
		ThiefGameOverAnim = string.Empty;
		
		// The base constructor has just set None, so obstacles default to Obstacle.
		if (type == ObjectType.None)
			type = ObjectType.Obstacle;
	}
	
	public override void Awake ()
	{
		// This replaces the base Awake entirely, so obstacles neither spawn diamonds nor read
		// their size from a collider or sprite.
		myTransform = this.gameObject.transform;
	}
	
	public virtual void Update ()
	{
		if (GameManager.gameStarted && !GameManager.gamePaused && speedMultiplicator.x != 0)
        {
            Vector3 newPos = this.gameObject.transform.position;
            // The step is per frame, not scaled by time: levelSpeedStep 5 with a multiplier of
            // -0.5 moves the object 2.5 units left each frame.
            newPos.x = this.gameObject.transform.position.x + GameManager.levelSpeedStep * speedMultiplicator.x;
            this.gameObject.transform.position = newPos;
        }
	}
	
	public virtual void OnEnable ()
	{
	    
		if (type == ObjectType.RemovedPlatform)
		{
		    Vector3 newPos = transform.position;
		    // Negates the current y using the transform cached in Awake, which Unity runs before
		    // OnEnable.
		    newPos.y = -myTransform.position.y;
		    transform.position = newPos;
			transform.eulerAngles = new Vector3(0, 0, 0);
			(GetComponent(typeof(ObstacleManager)) as ObstacleManager).solid = true;
			(GetComponent(typeof(ObstacleManager)) as ObstacleManager).platform = true;
			(GetComponent(typeof(ObstacleManager)) as ObstacleManager).type = ObjectType.Obstacle;
		}
	}
}
