/*
 * Holds a GameObject reference in go; its Start method does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class DisableOnIOS : MonoBehaviour
{
    public GameObject go;

    public void Start()
    {
    }
}
