/*
 * Destroys the picture once its x is more than 10 units left of levelOffset plus originX and its
 * renderer is not visible.
 */
using UnityEngine;

[System.Serializable]
public class PictureManager : MonoBehaviour
{
	
	public virtual void FixedUpdate ()
	{
		if (transform.position.x < (GameManager.levelOffset + GameManager.levelManager.originX - 10) && !renderer.isVisible)
		{
		    Destroy(this.gameObject);
		}
	}
}
