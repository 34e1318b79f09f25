/*
 * A pickup that enlarges its collider while the vacuum power-up is active. Once caught, it moves
 * toward a point 50 units above the thief and deactivates when it gets there.
 * CharacterManager.vacuumActivated is treated as an end time compared with Time.time. The state
 * field remembers which box size is applied, so the collider is resized only when the power-up
 * starts or ends. Catched sets the caught flag, and OnEnable puts back the collider and starting
 * position when a caught pickup is re-enabled.
 */
using UnityEngine;

[System.Serializable]
public class VacuumCatch : MonoBehaviour {
	public bool isCatched;
	public int vacuumSize=10;

	private float initialX;
	private float initialY;

	/// <summary>
	/// True while the enlarged box size is applied.
	/// </summary>
	private bool state;

	// Use this for initialization
	public void Start () {
		isCatched = false;
		initialX = this.transform.localPosition.x;
		initialY = this.transform.localPosition.y;

	}
	
	// Update is called once per frame
	public void Update () {
		// The power-up is active while its end time is still ahead. For example, with
		// vacuumActivated 12.0 the box is enlarged at Time.time 10 and goes back to 36 by 55 at 12
		// or later.
		if(CharacterManager.vacuumActivated - Time.time <=0)
		{
			if(state)
			{
				BoxCollider collider = (BoxCollider)gameObject.GetComponent(typeof(BoxCollider));
				collider.size = new Vector3(36, collider.size.y, collider.size.z);
				collider.size = new Vector3(collider.size.x, 55, collider.size.z);
				state=false;
			}
		}
		else
		{
			if(!state)
			{
				BoxCollider collider = (BoxCollider)gameObject.GetComponent(typeof(BoxCollider));
				// With the default vacuumSize of 10, the box becomes 360 by 550.
				collider.size = new Vector3(vacuumSize*36, collider.size.y, collider.size.z);
				collider.size = new Vector3(collider.size.x, vacuumSize*55, collider.size.z);
				state = true;
			}
		}
		if(isCatched)
		{
			BoxCollider box = (BoxCollider)GetComponent(typeof(BoxCollider));
			// Disabled so a caught pickup cannot trigger again while it flies to the thief.
			box.enabled = false;
			// len is the distance to the target at (thief x, thief y + 50). Each axis steps by 10
			// times its share of that distance, or 30 along x when the pickup is left of the
			// target. len is used as a divisor only when an offset exceeds 10, so it is never zero
			// there.
			float len = Mathf.Sqrt((transform.position.y-(GameManager.main.thief.transform.position.y+50))*(transform.position.y-(GameManager.main.thief.transform.position.y+50))+(transform.position.x-GameManager.main.thief.transform.position.x)*(transform.position.x-GameManager.main.thief.transform.position.x));
			if(transform.position.y-(GameManager.main.thief.transform.position.y+50)>10)
				transform.position = new Vector3(transform.position.x, transform.position.y-10*(transform.position.y-(GameManager.main.thief.transform.position.y+50))/len, transform.position.z);
			if(transform.position.y-(GameManager.main.thief.transform.position.y+50)<-10)
				transform.position = new Vector3(transform.position.x, transform.position.y-10*(transform.position.y-(GameManager.main.thief.transform.position.y+50))/len, transform.position.z);
			if(transform.position.x-GameManager.main.thief.transform.position.x>10)
				transform.position = new Vector3(transform.position.x-10*(transform.position.x-GameManager.main.thief.transform.position.x)/len, transform.position.y, transform.position.z);
			if(transform.position.x-GameManager.main.thief.transform.position.x<-10)
				transform.position = new Vector3(transform.position.x-30*(transform.position.x-GameManager.main.thief.transform.position.x)/len, transform.position.y, transform.position.z);
			// Arrival means both offsets are within 10. For example, dx 5 and dy -8 deactivates
			// the pickup.
			if(transform.position.y-(GameManager.main.thief.transform.position.y+50)<10&&transform.position.y-(GameManager.main.thief.transform.position.y+50)>-10&&transform.position.x-GameManager.main.thief.transform.position.x>-10&&transform.position.x-GameManager.main.thief.transform.position.x<10)
				gameObject.SetActive(false);
		}
	}

	public void Catched(bool b)
	{
		isCatched = b;
	}

	public void OnEnable()
	{
		// Only a caught pickup is reset. x and y return to the local position recorded in Start,
		// and z is left as it is.
		if(isCatched)
		{
			isCatched =false;
			BoxCollider box = (BoxCollider)GetComponent(typeof(BoxCollider));
			box.enabled = true;
			this.transform.localPosition = new Vector3(initialX, this.transform.localPosition.y, this.transform.localPosition.z);
			this.transform.localPosition = new Vector3(this.transform.localPosition.x, initialY, this.transform.localPosition.z);
		}
	}
}
