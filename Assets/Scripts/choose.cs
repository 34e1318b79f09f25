/*
 * At start, activates the obj entry whose index is CollectionsLoca.id, but only for ids zero
 * through five.
 */
using UnityEngine;

[System.Serializable]
public class choose : MonoBehaviour
{
	public GameObject[] obj;
	void Start ()
	{
		int i = CollectionsLoca.id;
		// Every branch does the same thing; for example, id 3 activates obj[3], so obj must hold
		// more entries than the id.
		if(i==0)
			obj[CollectionsLoca.id].gameObject.SetActive(true);
		else if(i==1)
			obj[CollectionsLoca.id].gameObject.SetActive(true);
		else if(i==2)
			obj[CollectionsLoca.id].gameObject.SetActive(true);
		else if(i==3)
			obj[CollectionsLoca.id].gameObject.SetActive(true);
		else if(i==4)
			obj[CollectionsLoca.id].gameObject.SetActive(true);
		else if(i==5)
			obj[CollectionsLoca.id].gameObject.SetActive(true);
	}

	void Update ()
	{
	}
}
