/*
 * Every frame rewrites the attached UILabel with a French message about remaining continues, based
 * on "Gadget Smoke Number". There is one text for values below 1 (negatives included), one for
 * exactly 1, and a plural text with the number above 1; for example, 3 gives "Il vous reste 3
 * continus".
 */
using System;
using UnityEngine;

[Serializable]
public class ContinueLabelNumber : MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
        if (PlayerPrefs.GetInt("Gadget Smoke Number") < 1)
        {
            UILabel label = (UILabel)this.GetComponent(typeof(UILabel));
            label.text = "Il ne vous reste pas de continu";
        }
        if (PlayerPrefs.GetInt("Gadget Smoke Number") == 1)
        {
            UILabel label = (UILabel)this.GetComponent(typeof(UILabel));
            label.text = "Il vous reste 1 continu";
        }
        if (PlayerPrefs.GetInt("Gadget Smoke Number") > 1)
        {
            UILabel label = (UILabel)this.GetComponent(typeof(UILabel));
            label.text = "Il vous reste " + PlayerPrefs.GetInt("Gadget Smoke Number") + " continus";
        }
    }
}
