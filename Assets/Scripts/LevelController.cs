/*
 * Serializable level layout data grouped by difficulty. Each difficulty lists patterns, and each
 * pattern carries a type, size, selection weight and uniqueness flag, plus sections holding a
 * placed object with its size.
 */
using System;
using UnityEngine;

[Serializable]
public class Section
{

    public GameObject @object;

    public float height;

    public float width;

    public Section()
    {
    }
}

[Serializable]
public class LevelPattern
{

    public PatternType type;

    public bool unique;

    public bool available;

    public float height;

    public float width;

    public ProbabilityLevel probability;

    public bool sectionsRelativeGap;

    public Section[] section;

    public LevelPattern()
    {
        // New patterns start untyped and selectable, with Regular weight and relative section
        // gaps.
        this.type = PatternType.None;
        this.available = true;
        this.probability = ProbabilityLevel.Regular;
        this.sectionsRelativeGap = true;
    }
}

[Serializable]
public class DifficultyLevelPatterns
{

    public string difficultyLevel;

    public LevelPattern[] pattern;

    public DifficultyLevelPatterns()
    {
    }
}
