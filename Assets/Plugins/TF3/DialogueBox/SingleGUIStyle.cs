/*
 * Exposes a single GUIStyle as a component field, editable in the Inspector.
 */
using UnityEngine;

public class SingleGUIStyle : MonoBehaviour {

	public GUIStyle style;	
	
}
