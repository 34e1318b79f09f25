/*
 * When Start runs, sets the attached UICheckbox to the randomDifficulty value of the main camera's
 * GameManager.
 */
using System;
using UnityEngine;

[Serializable]
public class InitRandomDifficultyCheck : MonoBehaviour
{
    public virtual void Start()
    {
        //set initial value
        GetComponent<UICheckbox>().isChecked = ((GameManager)Camera.main.GetComponent(typeof(GameManager))).randomDifficulty;
    }

    public virtual void Update() { }
    public virtual void Main() { }
}
