/*
 * When disabled, reads the sibling ObjectManager's type and tests whether it is Item.
 */
using UnityEngine;

[System.Serializable]
public class BonusDestructor : MonoBehaviour
{
	void OnDisable ()
	{
		if(((ObjectManager)GetComponent(typeof(ObjectManager))).type == ObjectType.Item)
		{
		}
	}
}
