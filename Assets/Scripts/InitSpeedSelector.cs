/*
 * Mirrors GameManager.levelSpeedRate into a UISlider and shows the slider value on a label,
 * refreshed every physics step.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class InitSpeedSelector : MonoBehaviour
{
    public UILabel speedVal;

    public virtual void Start()
    {
        GetComponent<UISlider>().sliderValue = GameManager.levelSpeedRate;
    }

    public virtual void FixedUpdate()
    {
        if (GameManager.updateSpeedDisplay)
            GetComponent<UISlider>().sliderValue = GameManager.levelSpeedRate;

        // Rounds to two decimals: 1.234 becomes 123.4, rounds to 123, then 1.23.
        speedVal.text = RuntimeServices.op_Addition(string.Empty, Mathf.Round(GetComponent<UISlider>().sliderValue * 100) / 100);
        GameManager.updateSpeedDisplay = false;
    }

    public virtual void Main() { }
}
