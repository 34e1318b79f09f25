/*
 * ObjectManager whose constructor defaults the type to Platform and which adds an integer value.
 */
using UnityEngine;

[System.Serializable]
public class PlatformManager : ObjectManager
{
	public int value;
	
	public PlatformManager ()
	{
		if (type == ObjectType.None)
			type = ObjectType.Platform;
	}
}
