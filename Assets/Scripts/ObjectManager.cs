/*
 * Base component for level objects that holds a type tag and a width and height. On Awake, a
 * DiamondSpawner instantiates the diamond prefab at its own pose under the same parent, registers
 * that parent with DiamondsCatchHandle and destroys itself. The size is then taken from a
 * BoxCollider if there is one, otherwise from an exSprite. The remaining virtual methods have
 * empty bodies here.
 */
using UnityEngine;

[System.Serializable]
public class ObjectManager : MonoBehaviour
{
	public ObjectType type;
	public float height;
	public float width;
	public Vector3 localPos;
	
	public ObjectManager ()
	{
		// Subclass constructors run after this one and apply their own default type only while it
		// is still None.
		type = ObjectType.None;
	}
	
	public virtual void myType ()
	{
	    print("I am a " + type + ".");
    }
	
	public virtual void Awake ()
	{
		if (type == ObjectType.DiamondSpawner)
		{
		    ((GameObject) Instantiate(GameManager.main.diamondPrefab, this.gameObject.transform.position, this.gameObject.transform.rotation)).transform.parent = transform.parent;
            DiamondsCatchHandle.Add(transform.parent.gameObject);
            // Destroy takes effect later in the frame, so the size lookup below still runs for
            // this object.
            Destroy(this.gameObject);
		}
		// If neither a BoxCollider nor an exSprite is present, width and height keep their
		// serialized values.
		if (gameObject.GetComponent(typeof(BoxCollider)) as BoxCollider)
		{
		    width = (gameObject.GetComponent(typeof(BoxCollider)) as BoxCollider).size.x;
            height = (gameObject.GetComponent(typeof(BoxCollider)) as BoxCollider).size.y;
		}
		else if (gameObject.GetComponent(typeof(exSprite)) as exSprite)
		{
		    width = (gameObject.GetComponent(typeof(exSprite)) as exSprite).width;
            height = (gameObject.GetComponent(typeof(exSprite)) as exSprite).height;
		}
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void OnEnable ()
	{
	}
	
	public virtual void OnDisable ()
	{
	}
	
	public virtual void threadItemDisable ()
	{
	}
	
	public virtual void Main ()
	{
	}
}
