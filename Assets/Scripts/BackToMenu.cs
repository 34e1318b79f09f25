/*
 * Stops all iTween animations, waits one second, then loads the Menu scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BackToMenu : MonoBehaviour
{
	IEnumerator OnClick ()
	{
		iTween.Stop();
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Menu");
	}
}
