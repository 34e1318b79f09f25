/*
 * Destroys this group on the first physics step in which no active MeshRenderer is found on it or
 * on its children.
 */
using UnityEngine;

[System.Serializable]
public class PictureGroupManager : MonoBehaviour
{
	public GameObject[] gos;
	
	
	public virtual void FixedUpdate ()
	{
		if (!(this.GetComponentInChildren(typeof(MeshRenderer)) as MeshRenderer))
        {
            Destroy(this.gameObject);
        }
	}
}
