/*
 * At Start, gives the attached UILabel the UIFont from fontCN when the stored "lan" string is
 * "cn", and the UIFont from font for any other value.
 */
using System;
using UnityEngine;

[Serializable]
public class FontHandler : MonoBehaviour
{
    public GameObject fontCN;
    public GameObject font;

    public void Start()
    {
        UILabel label = (UILabel)base.gameObject.GetComponent(typeof(UILabel));
        if (PlayerPrefs.GetString("lan") == "cn")
            label.font = (UIFont)fontCN.GetComponent(typeof(UIFont));
        else
            label.font = (UIFont)font.GetComponent(typeof(UIFont));
    }
}
