/*
 * At Start, deactivates go unless "Under13" is 0 and Config.isFreemiumVersion is true.
 */
using System;
using UnityEngine;

[Serializable]
public class DisableGOonPREMIUM : MonoBehaviour
{
    public GameObject go;

    public void Start()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
            return;
        this.go.SetActive(false);
    }
}
