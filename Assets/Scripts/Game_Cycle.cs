/*
 * Serializable cycle entry pairing a level with its duration.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelCycleStep
{

    public string levelName;

    public LevelID levelID;

    public float duration;

    public LevelCycleStep()
    {
    }
}
