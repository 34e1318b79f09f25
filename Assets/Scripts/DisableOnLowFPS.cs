/*
 * After a 60-frame warm-up, compares GameManager.myFps with Config.fpsLimit every sixth frame and
 * deactivates its own GameObject when the value is lower.
 */
using System;
using UnityEngine;

[Serializable]
public class DisableOnLowFPS : MonoBehaviour
{
    private int cnt;
    private int cntMax;
    private int cnt2;
    private int cnt2Max;

    public DisableOnLowFPS()
    {
        cntMax = 60;
        cnt2Max = 5;
    }

    public void Start()
    {
    }

    public void Update()
    {
        if (cnt < cntMax)
            cnt++;
        else if (cnt2 < cnt2Max)
            cnt2++;
        else
        {
            if (GameManager.myFps < Config.fpsLimit)
                this.gameObject.SetActive(false);
            // cnt stays at 60, so only the 5-frame cnt2 counter restarts, giving a check every
            // sixth frame.
            cnt2 = 0;
        }
    }
}
