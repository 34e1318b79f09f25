/*
 * Caches this object's children once on wake, then each time it is enabled re-activates them,
 * registers its diamonds with DiamondsCatchHandle and moves them to z -75. Every twentieth
 * LateUpdate it checks whether the object has fallen a set distance behind the camera's left
 * screen edge. Once it has, a coroutine reparents it under myParent, places it 1024 units ahead of
 * the camera at z 0, deactivates its children and then itself. Both coroutines spread their work
 * over frames by yielding after every second element.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MyPatternsShow : MonoBehaviour
{
	public GameObject myParent;
	public GameObject[] myDiamonds;
	
	int count;
	Transform myTransform;
	Rigidbody myRigidbody;
	int screenWidthOfHalf;
	int i;
	GameObject[] myChildrens;
	int dist;
	bool yieldOnChild,yieldOnDiamond;
	
	public virtual void Awake ()
	{
    	// The array is filled once from the current children, so children added later are not
    	// activated or deactivated by the coroutines.
    	myChildrens = new GameObject[transform.childCount];
		int childIndex	= 0;
		
		foreach (Transform t in transform)
		    myChildrens[childIndex++] = t.gameObject;
		
		myTransform = this.transform;
        myRigidbody = this.rigidbody;
		screenWidthOfHalf = (int) (GameManager.main.screenWidthReference / 2);
		dist = 800;
		// Objects whose name contains "thief" must be 2600 units past the left edge instead of 800
		// before they are recycled.
		if (this.gameObject.name.IndexOf("thief") >= 0)
            dist = 2600;
    }
	
	public virtual void LateUpdate ()
	{ 
		if (count == 20)
		{
			count = 0;
			// Example: screenWidthReference 1024 gives a half width of 512; with the camera at x
			// 5000 and dist 800, the object is recycled once its x is at or below 3688.
			if (myTransform.position.x <= (Camera.main.transform.position.x - screenWidthOfHalf - dist))
			   StartCoroutine("setGameObjectActiveFalse");
		}
		count++;
		
	}
	
	public virtual void OnEnable ()
	{
		StartCoroutine("threadEnable");
	}

    public virtual IEnumerator threadEnable()
	{
		if (myChildrens.Length > 0)
		{
			i = 0;
			while (i < myChildrens.Length)
			{
				try
				{
					myChildrens[i].SetActive(true);
				}
			    catch (System.Exception  )
				{
					}
			    // The flag starts false, so children 0 and 1 activate in one frame, then 2 and 3
			    // in the next, and so on; being a field, its phase carries over into the next
			    // enable.
			    if (yieldOnChild)
                    yield return null;
                yieldOnChild = !yieldOnChild;
                i++;
            }
        }
		if (myDiamonds.Length > 0)
		{
		    // The diamond count is registered before any diamond is moved.
		    DiamondsCatchHandle.addDiamondsBlockSequence(gameObject,myDiamonds.Length);
            i = 0;
            while (i < myDiamonds.Length)
			{
                Vector3 diamondPos = myDiamonds[i].transform.position;
                diamondPos.z = -75;
                myDiamonds[i].transform.position = diamondPos;
			    if (yieldOnDiamond)
                    yield return null;
                yieldOnDiamond = !yieldOnDiamond;
                i++;
            }
		}
		yield break; }
	
	public virtual IEnumerator setGameObjectActiveFalse ()
	{
		myTransform.parent = myParent.transform;
        Vector3 newPos = myTransform.position;
        newPos.x = Camera.main.transform.position.x + 1024;
        myTransform.position = newPos;
        newPos = myTransform.position;
        newPos.z = 0;
        myTransform.position = newPos;
        	// This local shadows the field, so disabling always starts with the flag false,
        	// whatever state the enable coroutine left behind.
        	bool yieldOnChild = false;
        
		if (myChildrens.Length > 0)
		{
			i = 0;
			while (i < myChildrens.Length)
			{
			    // Null entries, such as children destroyed since Awake, are skipped here, while
			    // the enable loop relies on its try block instead.
			    if (myChildrens[i] != null)
					myChildrens[i].SetActive(false);
				if (yieldOnChild)
                    yield return null;
                yieldOnChild = !yieldOnChild;
                i++;
            }
        }
		
        this.gameObject.SetActive(false);
		yield break; }

}
