/*
 * Decides at startup whether to show the age question popup. On first run it asks the Android
 * activity's locale through a Java plugin call; LocaleName shows the popup only for en_US and
 * otherwise loads the Menu scene, as does any run after the question was asked.
 */
using System;
using UnityEngine;

[Serializable]
public class Coppa : MonoBehaviour
{
	public GameObject popup;

	public virtual void Awake()
	{
		MainMenuAdsAndroid.getFacebookConfig();
	}

	public virtual void Start()
	{
		// Writes each value back with 0 as default, so both keys exist from then on.
		PlayerPrefs.SetInt("CoppaAsked", PlayerPrefs.GetInt("CoppaAsked", 0));
		PlayerPrefs.SetInt("Under13", PlayerPrefs.GetInt("Under13", 0));
		if (PlayerPrefs.GetInt("CoppaAsked") == 0)
		{
			AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaClass adActivity = new AndroidJavaClass("com.melvifen.robbers.BeldenixAndroidADActivity");
			adActivity.CallStatic("getLocal", new object[1] { activity });
		}
		else
		{
			Application.LoadLevel("Menu");
		}
	}

	public virtual void LocaleName(string name)
	{
		if (name == "en_US")
		{
			popup.SetActive(true);
		}
		else
		{
			Application.LoadLevel("Menu");
		}
	}

	/// <summary>
	/// Stores 1 in Facebook display for the exact string Yes and 0 for anything else.
	/// </summary>
	public virtual void readFacebookConfig(string flag)
	{
		if (flag.Equals("Yes"))
		{
			PlayerPrefs.SetInt("Facebook display", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Facebook display", 0);
		}
	}

	public virtual void Main()
	{
	}
}
