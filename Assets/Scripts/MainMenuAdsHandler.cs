/*
 * At Start, shows one interstitial through InterstitialHandler when "Under13" is 0 and the build
 * is freemium.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuAdsHandler : MonoBehaviour
{
    public void Start()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
            InterstitialHandler.DisplayInterstitial();
    }
}
