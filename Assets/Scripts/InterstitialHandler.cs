/*
 * Alternates between two interstitial calls on MainMenuAdsAndroid using the static chartboostTurn.
 * It starts at 1 and flips with 1 minus its value, so the first call uses showInterstitial, the
 * next showBurstlyInterstitial, and so on.
 */
using System;
using UnityEngine;

[Serializable]
public class InterstitialHandler : MonoBehaviour
{
    [NonSerialized]
    public static int chartboostTurn = 1;

    public static void DisplayInterstitial()
    {
        if (chartboostTurn != 0)
            MainMenuAdsAndroid.showInterstitial();
        else
            MainMenuAdsAndroid.showBurstlyInterstitial();
        chartboostTurn = 1 - chartboostTurn;
    }
}
