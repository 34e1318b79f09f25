/*
 * Copies the static super-jump flag from CharacterManager into the attached UICheckbox once, when
 * Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class InitSuperJumpCheck : MonoBehaviour
{
    public virtual void Start()
    {
        // Set initial value
        GetComponent<UICheckbox>().isChecked = CharacterManager.sSuperJump;
    }

    public virtual void Update() { }
    public virtual void Main() { }
}
