/*
 * On click, opens the offer wall through Burstly when "Under13" is 0 and the build is freemium.
 */
using System;
using UnityEngine;

[Serializable]
public class OpenOfferWall : MonoBehaviour
{
    public void OnClick()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
            Burstly.DisplayOfferwall();
    }
}
