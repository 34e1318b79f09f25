/*
 * A MonoBehaviour whose Start, Update and Main hooks are all empty, so it adds no behaviour.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameObjectFlag : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

    public GameObjectFlag()
    {
    }
}
