/*
 * Rounds each component of a Vector3 with Mathf.Round, e.g. (1.4, 2.6, 3.0) becomes (1, 3, 3).
 */
using System;
using UnityEngine;

[Serializable]
public class FTool : MonoBehaviour
{
    public static Vector3 Vector3ToInt(Vector3 v3)
    {
        return new Vector3(Mathf.Round(v3.x), Mathf.Round(v3.y), Mathf.Round(v3.z));
    }
}
