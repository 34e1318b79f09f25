/*
 * Copies the static platform-collision flag from CharacterManager into the attached UICheckbox
 * once, when Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class InitPlatformCheck : MonoBehaviour
{
    public virtual void Start()
    {
        // Set initial value
        GetComponent<UICheckbox>().isChecked = CharacterManager.sPlatformCollision;
    }

    public virtual void Update() { }
    public virtual void Main() { }
}
