/*
 * On each physics step, switches its game object off once it is both behind a left edge taken from
 * GameManager and not rendered.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameObjectFlagRoot : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void FixedUpdate()
    {
        // The object stays active while it is visible or right of that edge; with levelOffset 100
        // and originX 0 the edge is 90, so x = 85 with no renderer on screen deactivates it.
        if (!(GameManager.levelOffset + GameManager.levelManager.originX - 10 <= transform.position.x || renderer.isVisible))
            gameObject.SetActive(false);
    }

    public virtual void Main()
    {
    }

    public GameObjectFlagRoot()
    {
    }
}
