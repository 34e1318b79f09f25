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
		int iii = 0;
	    foreach (Transform b2 in transform)
		{
		    b2.gameObject.SetActive(false);
		    particleArray[(iii++)] = b2.gameObject;
        }
	}
	
	public virtual GameObject getParticleItems ( Vector3 position ,   Quaternion rotation )
	{
	    if (selected + 1 > 2)
			selected = 0;
		GameObject obj = particleArray[selected];
		obj.transform.position = position;
		obj.transform.rotation = rotation;
		selected++;
		return obj;
	}
}
