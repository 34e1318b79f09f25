/*
 * At Start, deactivates go when Config.isFreemiumVersion is false, without checking "Under13".
 */
using System;
using UnityEngine;

[Serializable]
public class DisableGOonPREMIUMbutNoChild : MonoBehaviour
{
    public GameObject go;

    public void Start()
    {
        if (Config.isFreemiumVersion)
            return;
        go.SetActive(false);
    }
}
