/*
 * Shows the ad banner on Awake, only for freemium builds with Under13 set to 0.
 */
using UnityEngine;

[System.Serializable]
public class showBanner : MonoBehaviour {

	public void Awake()
	{
		if(PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
		    MainMenuAdsAndroid.showBanner ();
	}

	public void Start()
	{
	}

	public void OnDestroy()
	{
	}
}
