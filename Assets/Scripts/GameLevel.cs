/*
 * Plain serializable data containers, editable in the Unity inspector, describing a level's decor
 * with no logic of their own. A level names one decor layer; each layer carries placement,
 * variation, parallax and step settings and lists its candidate pictures, each with a selection
 * weight, flip options, size and an object pool.
 */
using System;
using UnityEngine;

[Serializable]
public class LayerPicture
{

    public string layerPictureName;

    public bool unique;

    public bool available;

    public ProbabilityLevel probability;

    public float rightMargin;

    public bool randomHFlip;

    public bool randomVFlip;

    public GameObject picture;

    public float height;

    public float width;

    public GameObject[] pool;

    public int poolMaxSize;

    public LayerPicture()
    {
        // New pictures start selectable with Regular weight and a pool of one instance.
        this.available = true;
        this.probability = ProbabilityLevel.Regular;
        this.poolMaxSize = 1;
    }
}

[Serializable]
public class DecorLayer
{

    public string decorLayerName;

    public bool display;

    public GameObject node;

    public float depth;

    public float height;

    public float posX;

    public int randomVVariation;

    public int randomHVariation;

    public float paralaxFactor;

    public int defaultStep;

    public int nextStep;

    public int stepOffset;

    public LayerPicture[] layerPicture;

    public LayerPicture[] finalLayerPicture;

    public DecorLayer()
    {
        // Layers are shown by default with a step of 256.
        this.display = true;
        this.defaultStep = 256;
    }
}

[Serializable]
public class GameLevelS
{

    public string levelName;

    public int randomSeedGenerator;

    public DecorLayer decorLayer;

    public float startTime;

    public GameLevelS()
    {
    }
}
