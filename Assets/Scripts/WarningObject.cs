/*
 * Falls at 100 units per second and destroys itself rather than move below y -180. It is also
 * destroyed on trigger contact with an object named CleaningCar, CrateCart or PS_Do-0(Clone).
 */
using UnityEngine;

[System.Serializable]
public class WarningObject : MonoBehaviour
{
	float speed;
	
	public WarningObject ()
	{
		speed = 100;
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	    var distance = Time.deltaTime * speed;
        // The next position is tested before moving, so the object is destroyed instead of taking
        // a step that would cross -180.
        if(!(transform.position.y - distance < -180))
            gameObject.transform.Translate(Vector3.down * distance);
        else
            Destroy(gameObject);
	}
	
	public virtual void OnTriggerEnter ( Collider other )
	{
		if (other.name == "CleaningCar" || other.name == "CrateCart" || other.name == "PS_Do-0(Clone)")
		{
		    Destroy(this.gameObject);
		}
	}		
}
