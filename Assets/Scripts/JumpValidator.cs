/*
 * Watches a trigger collider that is a child of the character. It blocks jumping while the trigger
 * overlaps a Platform object, but only when CharacterManager.sPlatformCollision is set.
 */
using UnityEngine;

[System.Serializable]
public class JumpValidator : MonoBehaviour
{
	private CharacterManager character;
	
	private Vector3 originalPosBoxCollider;
	
	public JumpValidator()
	{
	}
	
	public virtual void Start()
	{
		// The parent object must carry a CharacterManager; the collider's starting centre is
		// recorded.
		this.character = ((CharacterManager)this.transform.parent.gameObject.GetComponent(typeof(CharacterManager)));
		this.originalPosBoxCollider = ((BoxCollider)base.gameObject.GetComponent(typeof(BoxCollider))).center;
	}
	
	public virtual void LateUpdate()
	{
		// Each frame, the recorded centre is advanced by the character's static per-frame
		// movement.
		this.originalPosBoxCollider += CharacterManager.deltaMove;
		Debug.Log("000");
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.GetComponent(typeof(ObjectManager)))
		{
			
			if (other.GetComponent<ObjectManager>().type == ObjectType.Platform)
			{
				if (CharacterManager.sPlatformCollision)
				{
					// jumpBlocked is set here on entry and cleared in OnTriggerExit, so it tracks
					// whether the trigger overlaps a platform.
					this.character.jumpBlocked = true;
				}
			}
		}
	}
	
	public virtual void OnTriggerExit(Collider other)
	{
		if (other.GetComponent(typeof(ObjectManager)))
		{
			if (other.GetComponent<ObjectManager>().type == ObjectType.Platform)
			{
				if (CharacterManager.sPlatformCollision)
				{
					this.character.jumpBlocked = false;
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
	
}
