/*
 * Click handler that plays audioClip when the "Options Sound" preference is 1, then loads the Menu
 * scene.
 */
using UnityEngine;

[System.Serializable]
public class ScoreGoMenu : MonoBehaviour
{
	public AudioClip audioClip;
	
	
	public virtual void Start ()
	{
	}
	
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnClick ()
	{
		if (PlayerPrefs.GetInt("Options Sound") == 1)
			NGUITools.PlaySound(audioClip, 1f, 1f);
		Application.LoadLevel("Menu");
	}
}
