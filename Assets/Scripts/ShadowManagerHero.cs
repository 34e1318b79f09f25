/*
 * Drives a drop shadow in one of two modes. For the hero, each frame the shadow is pinned at a
 * fixed y above the original ground level, its rotation's z is cleared, and its x and y scale
 * shrink as the parent rises. For a crate, the shadow moves to local z 200 while the crate's
 * ObstacleManager is typed RemovedPlatform and returns to its saved z afterwards. In that mode a
 * zSave of -1 means nothing is saved.
 */
using UnityEngine;

[System.Serializable]
public class ShadowManagerHero : MonoBehaviour
{
	public float yRelativePos;
	float shadowYPos;
	float maxHeight;
	float deltaHeight;
	public bool isHero;
	public GameObject crateObj;
	public ObstacleManager crateScript;
	public float zSave;
	
	public ShadowManagerHero ()
	{
		yRelativePos = 20;
		maxHeight = 160;
		zSave = -1;
	}
	
	public virtual void Start ()
	{
		shadowYPos = GameManager.originalGroundLevel + yRelativePos;
        // Example: ground level 100 and yRelativePos 20 give shadowYPos 120 and deltaHeight 280. A
        // parent at y 200 scales the shadow to 0.5, at 120 to 1, and at 280 or higher to 0.
        deltaHeight = shadowYPos + maxHeight;
        if(isHero ==false && crateObj)
            crateScript = (ObstacleManager) (crateObj.GetComponent(typeof(ObjectManager)) as ObjectManager);
	}
	
	public virtual void Update ()
	{
		if (isHero)
		{
		    var height = deltaHeight - transform.parent.transform.position.y;
		    // Clamping to zero keeps the scale from turning negative, but a parent below
		    // shadowYPos scales the shadow above 1.
		    if (height < 0) height = 0;
            Vector3 newScale = this.gameObject.transform.localScale;
            newScale.x = height / maxHeight;
            this.gameObject.transform.localScale = newScale;
            newScale = this.gameObject.transform.localScale;
            newScale.y = height / maxHeight;
            this.gameObject.transform.localScale = newScale;
            Vector3 newPos = this.gameObject.transform.position;
            newPos.y = shadowYPos;
            this.gameObject.transform.position = newPos;
            Quaternion newRotation = this.gameObject.transform.rotation;
            newRotation.z = 0;
            this.gameObject.transform.rotation = newRotation;
		}
		else if (crateScript && zSave == -1)
		{
		    if (crateScript.type == ObjectType.RemovedPlatform)
			{
			    zSave = transform.localPosition.z;
                Vector3 newLocalPos = this.gameObject.transform.localPosition;
                newLocalPos.z = 200;
                this.gameObject.transform.localPosition = newLocalPos;
            }
		}
		else if (crateScript && zSave != -1 && crateScript.type != ObjectType.RemovedPlatform)
		{
		    Vector3 newLocalPos = this.gameObject.transform.localPosition;
		    newLocalPos.z = zSave;
		    this.gameObject.transform.localPosition = newLocalPos;
		    zSave = -1;
		}
	}
}
