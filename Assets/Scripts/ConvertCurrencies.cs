/*
 * When "Under13" is 0 and the build is freemium, starts a loop that asks MainMenuAdsAndroid to
 * validate the offer-wall balance every 10 seconds. increasePlayerDiamonds parses a string amount
 * and adds it to both "Total Score Diams" and "Number Of Diams".
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ConvertCurrencies : MonoBehaviour
{
    public void Start()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
            base.StartCoroutine(this.ConvertCurrency());
    }

    public IEnumerator ConvertCurrency()
    {
        while (true)
        {
            // The wait comes first, so the first check happens 10 seconds after Start; the loop
            // runs until the object is disabled or destroyed.
            yield return new WaitForSeconds(10);
            MainMenuAdsAndroid.validateOfferWallBalance();
        }
    }

    public void increasePlayerDiamonds(string amount)
    {
        // Example: "50" adds 50 to each key.
        UnityEngine.PlayerPrefs.SetInt("Total Score Diams", UnityEngine.PlayerPrefs.GetInt("Total Score Diams") + UnityBuiltins.parseInt(amount));
        UnityEngine.PlayerPrefs.SetInt("Number Of Diams", UnityEngine.PlayerPrefs.GetInt("Number Of Diams") + UnityBuiltins.parseInt(amount));
    }
}
