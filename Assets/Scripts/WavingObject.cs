/*
 * Bobs an object up and down on a sine wave around its starting y in FixedUpdate, except while the
 * parent's VacuumCatch reports isCatched.
 */
using UnityEngine;

[System.Serializable]
public class WavingObject : MonoBehaviour
{
	public float waveAmplitude;		// Wave Amplitude
	public float speed;		// Speed of the wave
	private float initialY;	// Initial Y of the object
	private Transform myTransform;
	
	public VacuumCatch vac;
	
	public virtual void  Start()
	{
		myTransform = transform;
		initialY = myTransform.position.y;
		
		vac = gameObject.transform.parent.GetComponent(typeof(VacuumCatch)) as VacuumCatch;
	}
	public virtual void  FixedUpdate()
	{
		if(!vac || (vac && !vac.isCatched))
		{
			// Adding the object's x to the time term shifts the phase by position, so objects
			// spread along x move out of step like a travelling wave.
			float xPos = (myTransform.position.x + (Time.time * speed)) % 6.2832f;
			float newY = initialY + Mathf.Sin(xPos) * waveAmplitude;
			myTransform.position = new Vector3(myTransform.position.x, newY, myTransform.position.z);
		}
	}
	public virtual void  Main(){}
}
