/*
 * Puts this object's Rigidbody to sleep each time it is enabled, using the reference cached in
 * Awake, which Unity runs before the first OnEnable.
 */
using UnityEngine;

[System.Serializable]
public class RigidbodySleep : MonoBehaviour
{
	public Rigidbody rb;
	
	
	public virtual void Awake ()
	{
		rb = (GetComponent(typeof(Rigidbody)) as Rigidbody);
	}
	
	public virtual void OnEnable ()
	{
		rb.Sleep();
	}
}
