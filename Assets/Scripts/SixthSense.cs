/*
 * When the "Skill Dogsens Unlocked" preference is 1, each enable shows a single dogSens instance,
 * created on the first enable. It is parented to the main camera near the right screen edge.
 * Update hides it once this object's x is left of the camera's right screen edge.
 */
using UnityEngine;

[System.Serializable]
public class SixthSense : MonoBehaviour
{
	public GameObject dogSens;
	bool init;
	GameObject dogSens_1;
	
	
	public virtual void Start ()
	{
	}
	
	
	public virtual void OnEnable ()
	{
		if (PlayerPrefs.GetInt("Skill Dogsens Unlocked") == 1)
		{
			// The instance is kept and reused, so repeated enables do not create copies.
			if (dogSens_1 == null) dogSens_1 = (GameObject)Object.Instantiate(dogSens);
			dogSens_1.SetActive(true);
			dogSens_1.transform.parent = Camera.mainCamera.transform;
			// Example: screenWidthReference 1024 places it at local x 432, 80 units inside the
			// right edge.
			dogSens_1.transform.localPosition = new Vector3((GameManager.main.screenWidthReference / 2) - 80, 0, 21);
		}
	}
	
	public virtual void Update ()
	{
	    if (PlayerPrefs.GetInt("Skill Dogsens Unlocked") == 1)
            if (!(gameObject.transform.position.x >= (Camera.main.transform.position.x + GameManager.main.screenWidthReference / 2)) && dogSens_1 != null)
            {
                dogSens_1.SetActive(false);
            }
	}

}
