/*
 * Wraps banner, interstitial and offerwall actions behind one gate: each method acts only when
 * "Under13" is 0 and Config.isFreemiumVersion is true, and does nothing otherwise. Most methods
 * only write a debug log; DisplayOfferwall also opens the offer wall through MainMenuAdsAndroid.
 * Awake runs the create-and-display sequence once while init is false.
 */
using System;
using UnityEngine;

[Serializable]
public class Burstly : MonoBehaviour
{
    [NonSerialized]
    public static bool isBannerDisplayed;
    [NonSerialized]
    public static bool init;

    public void Awake()
    {
        // Setup needs the same gate the individual methods check, plus init still false.
        if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion && !init)
        {
            UnityEngine.Debug.Log("Burstly Init");
            // Set before the create calls so another instance's Awake does not repeat setup.
            init = true;
            // Creates the banner, interstitial and offerwall, then shows the banner; each call
            // checks the gate again.
            this.CreateBanner();
            CreateInterstitial();
            CreateOfferwall();
            DisplayBanner();
        }
    }

    public void CreateBanner()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
            UnityEngine.Debug.Log("Burstly create banner");
    }

    public static void DisplayBanner()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
            UnityEngine.Debug.Log("Burstly display banner");
    }

    public static void HideBanner()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
            UnityEngine.Debug.Log("Burstly hide banner");
    }

    public static void DestroyBanner()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
            UnityEngine.Debug.Log("Burstly destroy banner");
    }

    public static void CreateInterstitial()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
            UnityEngine.Debug.Log("Burstly create interstitial");
    }

    public static void DisplayInterstitial()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
            UnityEngine.Debug.Log("Burstly display interstitial");
    }

    public static void CreateOfferwall()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
            UnityEngine.Debug.Log("Burstly create offerwall");
    }

    public static void DisplayOfferwall()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
        {
            UnityEngine.Debug.Log("Burstly display offerwall");
            // Only this method does more than log.
            MainMenuAdsAndroid.showBurstlyOfferWall();
        }
    }
}
