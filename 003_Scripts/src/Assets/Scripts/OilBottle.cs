using UnityEngine;

public class OilBottle : MonoBehaviour {

	public float flySpeed;	
	private int time;

	// Use this for initialization
	void Start () {
		time = 0;
	}
	
	// Update is called once per frame
	void Update () {
		Move();
		time ++;
	}

	private void Move()
	{
		Vector2 endPosition = new Vector3(transform.position.x, transform.position.y);
		Vector2 rollLocalPosition = new Vector2(-437.7706f + Camera.mainCamera.transform.position.x, 232.3688f);
		Vector2 moveDirection = rollLocalPosition - endPosition;
		float moveFactor = moveDirection.magnitude;
		moveDirection.Normalize();

		float moveDistance = flySpeed * Time.deltaTime;
		moveDirection = moveDirection * moveDistance;
		
		if(moveFactor > moveDirection.magnitude)
			transform.position += new Vector3(moveDirection.x,moveDirection.y,0);
		else
			GameObject.Destroy(gameObject);
	}
}
