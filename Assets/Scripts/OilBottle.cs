/*
 * Flies this bottle toward a point at y 200.3688 whose x follows the camera, at flySpeed units per
 * second. On arrival it destroys itself and increments GameManager.oilNumber. Clones named oil_2
 * and oil_3 start moving only after more than 30 and 50 frames, and any other name never moves.
 */
using UnityEngine;

[System.Serializable]
public class OilBottle : MonoBehaviour
{
	public float flySpeed;
	int time;
	
	
	public virtual void Start ()
	{
		time = 0;
	}
	
	
	public virtual void Update ()
	{
		if (this.gameObject.name == "oil_1(Clone)")
		{
		    Move();
		}	
		else if (this.gameObject.name == "oil_2(Clone)" && time > 30)
		{
		    Move();
		}	
		else if (this.gameObject.name == "oil_3(Clone)" && time > 50)
		{
		    Move();
		}	
		time++;
	}
	
	public virtual void Move ()
	{
		var start = new Vector2(transform.position.x, transform.position.y);
        var end = new Vector2(-437.7706f + Camera.mainCamera.transform.position.x, 200.3688f);
        var mag = -(start - end);
        float magnitude = mag.magnitude;
        mag.Normalize();
        mag *= flySpeed * Time.deltaTime;
        // If the remaining distance is no longer than this frame's step, the move would overshoot,
        // so that counts as arrival.
        if (magnitude > mag.magnitude)
		    transform.position += new Vector3(mag.x, mag.y, 0);
		else
		{
		    Destroy(this.gameObject);
		    GameManager.oilNumber++;
		}
	}

}
