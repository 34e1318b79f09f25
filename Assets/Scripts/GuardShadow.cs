/*
 * Each frame, hides this object's renderer once GameManager.alarmLevel equals LevelID.Level2;
 * nothing here turns it back on.
 */
using System;
using UnityEngine;

[Serializable]
public class GuardShadow : MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
        if (GameManager.alarmLevel == LevelID.Level2)
        {
            this.gameObject.renderer.enabled = false;
        }
    }
}
