/*
 * When Start runs, sets the attached UICheckbox to the progressiveDifficulty value read from the
 * GameManager on the main camera.
 */
using System;
using UnityEngine;

[Serializable]
public class InitProgressiveDifficultyCheck : MonoBehaviour
{
    public virtual void Start()
    {
        //set initial value
        GetComponent<UICheckbox>().isChecked = ((GameManager)Camera.main.GetComponent(typeof(GameManager))).progressiveDifficulty;
    }

    public virtual void Update() { }
    public virtual void Main() { }
}
