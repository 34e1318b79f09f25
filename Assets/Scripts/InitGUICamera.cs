using System;
using UnityEngine;

[Serializable]
public class InitGUICamera : MonoBehaviour
{
    public GameObject filterBorderTL;
    public GameObject filterBorderTR;
    public GameObject filterBorderBL;
    public GameObject filterBorderBR;

    /// <summary>
    /// Done in Awake so it's set before any Start runs; e.g. a 1536-pixel-high screen gives size
    /// 0.5.
    /// </summary>
    public virtual void Awake()
    {
        //Calculate properly Camera orthographic size so that the same height or width will be shown on all devices
        //768 pixels are visible from top till the bottom of the screen
        GetComponent<Camera>().orthographicSize = 768.0f / Screen.height;
    }

    public virtual void Main() { }
}
