/*
 * Round-robin pool of ten particle objects taken from this object's children, all deactivated at
 * Start. getParticleDiams moves the next slot to the given pose and returns it without activating
 * it, wrapping after the tenth so the oldest slot is reused.
 */
using UnityEngine;

[System.Serializable]
public class ParticlePickUpDiamsPoolScript : MonoBehaviour
{
    GameObject[] particleArray;
    int selected;
	
	public ParticlePickUpDiamsPoolScript ()
	{
		particleArray = new GameObject[10];
	}
	
	
	public virtual void Start ()
	{
		int i = 0;
	    foreach (Transform child in transform)
		{
		    child.gameObject.SetActive(false);
		    // Expects at most ten children, the size of the array.
		    particleArray[i++] = child.gameObject;
        }
	}
	
	public virtual GameObject getParticleDiams ( Vector3 position ,   Quaternion rotation )
	{
	    // selected runs from 0 to 9, and reaching 10 resets it to 0 before the lookup.
	    if (selected + 1 > 10)
			selected = 0;
		GameObject obj = particleArray[selected];
		obj.transform.position = position;
		obj.transform.rotation = rotation;
		selected++;
		return obj;
	}
}
