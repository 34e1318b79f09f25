/*
 * Round-robin pool of two particle objects taken from this object's children, all deactivated at
 * Start. getParticleItems moves the next slot to the given pose and returns it without activating
 * it, alternating between the two.
 */
using UnityEngine;

[System.Serializable]
public class ParticlePickUpItemsPoolScript : MonoBehaviour
{
    GameObject[] particleArray;
    int selected;
	
	public ParticlePickUpItemsPoolScript ()
	{
		particleArray = new GameObject[2];
	}
	
	
	public virtual void Start ()
	{
		int i = 0;
	    foreach (Transform child in transform)
		{
		    child.gameObject.SetActive(false);
		    // Expects at most two children, the size of the array.
		    particleArray[i++] = child.gameObject;
        }
	}
	
	public virtual GameObject getParticleItems ( Vector3 position ,   Quaternion rotation )
	{
	    // selected alternates between 0 and 1, and reaching 2 resets it to 0 before the lookup.
	    if (selected + 1 > 2)
			selected = 0;
		GameObject obj = particleArray[selected];
		obj.transform.position = position;
		obj.transform.rotation = rotation;
		selected++;
		return obj;
	}
}
