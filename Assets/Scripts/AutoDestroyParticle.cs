/*
 * Each frame, deactivates this GameObject once its ParticleSystem, fetched at Start, reports no
 * living particles; without one, nothing happens.
 */
using System;
using UnityEngine;

[Serializable]
public class AutoDestroyParticle : MonoBehaviour
{
    private ParticleSystem ps;

    public void Start()
    {
        ps = (ParticleSystem)GetComponent(typeof(ParticleSystem));
    }

    public void Update()
    {
        if ((bool)ps && !ps.IsAlive())
            this.gameObject.SetActive(false);
    }
}
