/*
 * Button script whose Start, Update and OnClick handlers have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class OpenGameCenter : MonoBehaviour
{
    void Start ()
    {
    
    }
    
    void Update ()
    {
    
    }
    
    void OnClick ()
    {
    }
}
