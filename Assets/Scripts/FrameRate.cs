/*
 * On Awake, asks Unity for a 60 frames-per-second target via Application.targetFrameRate.
 */
using System;
using UnityEngine;

[Serializable]
public class FrameRate : MonoBehaviour
{
    public void Awake()
    {
        Application.targetFrameRate = 60;
    }
}
