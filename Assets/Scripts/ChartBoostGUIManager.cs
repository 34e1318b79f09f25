/*
 * An empty class that only inherits behaviour from Prime31.MonoBehaviourGUI.
 */
using UnityEngine;

public class ChartBoostGUIManager : Prime31.MonoBehaviourGUI
{
	
}
