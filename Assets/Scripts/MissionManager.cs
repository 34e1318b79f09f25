/*
 * Picks three missions for a run, tracks progress toward them, and shows reminder and completion
 * panels. AssignMission fills the slots, holding fixed missions 19–21 until PlayerPrefs records
 * each as done. Update calls Process periodically, which checks each slot against static counters
 * and GameManager values and enqueues _RemainInfo entries. Each entry is shown by its own
 * DisplayRemind coroutine, and the static BOOL flag lets only one panel display, including the
 * DisplayMissions introduction, run at a time. InitMissionValues clears all state and stops
 * Process until AssignMission runs again, and HandleMission adds passed missions to PlayerPrefs
 * stats when the game finishes.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class _RemainInfo
{
    public int MissonId;
    public DisplayType DisplayType;
    public int DisplayNum;
}

[Serializable]
public class MissionManager : MonoBehaviour
{
    /// <summary>
    /// Panel whose StartLocal component renders a mission; the display coroutines show, animate and
    /// hide it.
    /// </summary>
    public GameObject DisplayMissionMenu;
    [NonSerialized]
    public static bool[] IsPassMission = new bool[3];
    [NonSerialized]
    public static int[] MissionIndex = new int[3];

    /// <summary>
    /// Per-run event counts compared against mission targets in Process; all zeroed by
    /// InitMissionValues.
    /// </summary>
    [NonSerialized]
    public static int BitByDogNum;
    [NonSerialized]
    public static int UseOilNum;
    [NonSerialized]
    public static int JumpToPlatfomNum;
    [NonSerialized]
    public static int EscapeFromGuardNum;
    [NonSerialized]
    public static int StepOnCleanerNum;
    [NonSerialized]
    public static int StepOnDogNum;
    [NonSerialized]
    public static int DestroyStatueNum;
    [NonSerialized]
    public static bool IsTriggerAlam;
    /// <summary>
    /// Pool of random-mission indices; each pick is removed, so one call never gives the same index
    /// to two slots.
    /// </summary>
    UnityScript.Lang.Array MissionIndexList = new UnityScript.Lang.Array();
    /// <summary>
    /// Set by AssignMission and cleared by InitMissionValues; until it is true, Process does
    /// nothing and HandleMission only clears the queue.
    /// </summary>
    bool IsAssignMission;

    public AudioClip MissionNewoClip;
    public AudioClip MissionSuccessoClip;
    [NonSerialized]
    public static bool BOOL;

    /// <summary>
    /// Slot n gets fixed index 18+n while the PlayerPrefs key Mission(19+n) is 0; Process writes 1
    /// there when that mission is done, after which the slot draws from the random pool.
    /// </summary>
    public virtual void AssignMission()
    {
        // Adds 0–17, the 18 randomly assignable missions; indices 18–20 come only from the fixed
        // branch.
        for (int i = 0; i < 18; i++)
            MissionIndexList.Add(i);
        int slot = 0;
        // A while loop, so a rejected pick below can retry the same slot without advancing.
        while (slot < 3)
        {
            if (PlayerPrefs.GetInt("Mission" + (19 + slot).ToString()) == 0)
            {
                // E.g. slot 1 with Mission20 still 0 gets index 19, which Process handles as case
                // 20.
                MissionIndex[slot] = 19 + slot - 1;
            }
            else
            {
                // Random.Range with int bounds excludes the upper bound, so index is always a
                // valid list position.
                int index = UnityEngine.Random.Range(0, MissionIndexList.Count);
                int missionIndex = RuntimeServices.UnboxInt32(MissionIndexList[index]);
                MissionIndex[slot] = missionIndex;
                // Removed before the hero check, so a rejected index cannot be drawn again in this
                // call.
                MissionIndexList.RemoveAt(index);
                // Index 10 (mission 11) needs hero 0 and index 15 (mission 16) needs hero 1;
                // drawing the one the chosen hero can't meet skips slot++ and redraws.
                if ((PlayerPrefs.GetInt("Hero Selected") == 1 && MissionIndex[slot] == 10) || (PlayerPrefs.GetInt("Hero Selected") == 0 && MissionIndex[slot] == 15))
                    continue;
            }
            slot++;
        }

        IsAssignMission = true;
    }

    /// <summary>
    /// At game end, adds one to the per-mission and total completion counters in PlayerPrefs for
    /// each passed slot; the pending queue is cleared in every case.
    /// </summary>
    public virtual void HandleMission()
    {
        if (GameManager.finishGame && IsAssignMission)
        {
            for (int i = 0; i < 3; i++)
            {
                if (IsPassMission[i])
                {
                    // Indices 18–20 are the fixed missions 19–21, which are left out of the stats.
                    if (MissionIndex[i] != 18 && MissionIndex[i] != 19 && MissionIndex[i] != 20)
                    {
                        // Key uses the 1-based number, e.g. index 4 updates "Mission 5 Times
                        // Achieved".
                        PlayerPrefs.SetInt("Mission " + (MissionIndex[i] + 1).ToString() + " Times Achieved", PlayerPrefs.GetInt("Mission " + (MissionIndex[i] + 1).ToString() + " Times Achieved")+1);
                        PlayerPrefs.SetInt("Number Of Mission Completed", PlayerPrefs.GetInt("Number Of Mission Completed") + 1);
                    }
                }
            }
        }

        // Drops entries not yet shown; DisplayRemind coroutines still waiting will find the queue
        // empty and just release BOOL.
        RemainQueue.Clear();
    }

    Queue<_RemainInfo> RemainQueue = new Queue<_RemainInfo>();
    /// <summary>
    /// Shows one queued entry: waits in 1-second steps until the panel is free and the game
    /// unpaused, shows it for 3 seconds, then runs the 1-second close animation. Process starts one
    /// of these per entry it enqueues.
    /// </summary>
    public virtual IEnumerator DisplayRemind()
    {
        // A finished game ends the wait at once, even while another display holds BOOL.
        while ((BOOL || GameManager.gamePaused) && GameManager.finishGame == false)
            yield return new WaitForSeconds(1);

        // No yield lies between the check above and this set, so of several waiting coroutines
        // only the first to resume gets through; the rest see BOOL true and keep waiting.
        BOOL = true;

        if (RemainQueue.Count > 0)
        {
            _RemainInfo remain = RemainQueue.Dequeue();
            ((StartLocal)DisplayMissionMenu.GetComponent(typeof(StartLocal))).DisplayMission(remain.MissonId, remain.DisplayType, remain.DisplayNum);

            DisplayMissionMenu.SetActive(true);
            if (GameManager.finishGame == false)
            {
                DisplayMissionMenu.animation.Play("DisplayMission");
                // Only completion notices play the success sound, and only with the Options Sound
                // preference at 1.
                if (remain.DisplayType == DisplayType.FinishMission && PlayerPrefs.GetInt("Options Sound") == 1)
                    GetComponent<AudioSource>().PlayOneShot(MissionSuccessoClip);
                yield return new WaitForSeconds(3);
            }
            else
            {
                // Game already finished: stop the animation and free the panel; the close step
                // below does the same before hiding it.
                DisplayMissionMenu.animation.Stop();
                BOOL = false;
                yield return null;
            }

            // Play close animation
            if (GameManager.finishGame == false)
            {
                DisplayMissionMenu.animation.Play("DisplayMissionClose");
                yield return new WaitForSeconds(1);
            }
            else
            {
                DisplayMissionMenu.animation.Stop();
                BOOL = false;
                yield return null;
            }

            DisplayMissionMenu.SetActive(false);
        }

        // Every path through the coroutine ends here, releasing the panel for the next waiting
        // one.
        BOOL = false;
    }

    /// <summary>
    /// Introduces the three assigned missions in turn, each shown 3 seconds then closed over 1
    /// second, about 12 seconds in all, holding BOOL so reminders queue behind it.
    /// </summary>
    public virtual IEnumerator DisplayMissions()
    {
        BOOL = true;
        DisplayMissionMenu.SetActive(true);

        for (int i = 0; i < 3; i++)
        {
            // Pausing holds the sequence between missions, checked in 1-second steps.
            while (GameManager.gamePaused)
                yield return new WaitForSeconds(1);

            ((StartLocal)DisplayMissionMenu.GetComponent(typeof(StartLocal))).DisplayMission(MissionIndex[i], DisplayType.AssignMisssion, 0);

            if (GameManager.finishGame == false)
            {
                // Play new mission animation
                DisplayMissionMenu.animation.Play("DisplayMission");
                if (PlayerPrefs.GetInt("Options Sound") == 1)
                    GetComponent<AudioSource>().PlayOneShot(MissionNewoClip);

                yield return new WaitForSeconds(3);

                // Play close animation
                DisplayMissionMenu.animation.Play("DisplayMissionClose");
                yield return new WaitForSeconds(1);
            }
            else
            {
                // Game finished: stop at once and skip the remaining missions.
                DisplayMissionMenu.animation.Stop();
                BOOL = false;
                yield return null;
                break;
            }
        }

        DisplayMissionMenu.SetActive(false);
        BOOL = false;
    }

    /// <summary>
    /// Resets every run counter, slot, pass flag and reminder mark, and clears IsAssignMission so
    /// Process stops until AssignMission fills the slots again.
    /// </summary>
    public virtual void InitMissionValues()
    {
        BitByDogNum = 0;
        UseOilNum = 0;
        JumpToPlatfomNum = 0;
        EscapeFromGuardNum = 0;
        StepOnCleanerNum = 0;
        StepOnDogNum = 0;
        DestroyStatueNum = 0;
        IsTriggerAlam = false;
        for (int i = 0; i < 3; i++)
        {
            MissionIndex[i] = -1;
            IsPassMission[i] = false;
        }
        for (int i = 0; i < 11; i++)
            LastNums[i] = 0;

        IsAssignMission = false;
    }

    /// <summary>
    /// DisplayMissions reads MissionIndex as it stands, so after InitMissionValues alone each slot
    /// passes -1 to StartLocal.
    /// </summary>
    public virtual void Begin()
    {
        DisplayMissionMenu.SetActive(true);
        StartCoroutine("DisplayMissions");
    }

    /// <summary>
    /// Last count that queued a reminder: 0 diamondNumber (mission 1), 1 BitByDogNum (3), 2
    /// UseOilNum (4), 3 JumpToPlatfomNum (5), 4 EscapeFromGuardNum (7), 5 distance (8), 6
    /// StepOnCleanerNum (9), 7 distance (12), 8 StepOnDogNum (13), 9 DestroyStatueNum (15), 10
    /// diamondNumber (20).
    /// </summary>
    int[] LastNums = new int[11];
    /// <summary>
    /// Checks each slot against its mission's target and queues at most one panel per slot per
    /// call: a reminder when a count reaches a new reminder point, or a completion the first time
    /// the target is seen met.
    /// </summary>
    public virtual void Process()
    {
        if (IsAssignMission && GameManager.gameFinished == false)
        {
            for (int i = 0; i < 3; i++)
            {
                DisplayType displayType = DisplayType.None;
                int displayNum = 0;
                bool isComplete = false;

                // Cases are 1-based mission numbers; index -1 becomes 0 and falls to default,
                // queuing nothing.
                switch (MissionIndex[i] + 1)
                {
                    case 1:
                        // Reminders come only at multiples of 10 above the last mark: at 30
                        // diamonds with LastNums[0] at 20 the panel shows 20 to go and the mark
                        // moves to 30. A multiple passed between two calls gives no reminder.
                        if (GameManager.diamondNumber < 50)
                        {
                            if (GameManager.diamondNumber > LastNums[0])
                            {
                                if (GameManager.diamondNumber % 10 == 0)
                                {
                                    displayNum = 50 - GameManager.diamondNumber;
                                    displayType = DisplayType.RemindMission;
                                    LastNums[0] = GameManager.diamondNumber;
                                }
                            }
                        }
                        else
                        {
                            isComplete = true;
                        }
                        break;
                    case 2:
                        if (GameManager.finishGame && GameManager.distance <= 100)
                        {
                            isComplete = true;
                        }
                        break;
                    case 3:
                        if (BitByDogNum < 3)
                        {
                            // Every rise reminds, e.g. a second bite with LastNums[1] at 1 shows 1
                            // to go.
                            if (BitByDogNum > LastNums[1])
                            {
                                displayNum = 3 - BitByDogNum;
                                displayType = DisplayType.RemindMission;
                                LastNums[1] = BitByDogNum;
                            }
                        }
                        else if (BitByDogNum >= 3)
                        {
                            isComplete = true;
                        }
                        break;
                    case 4:
                        if (UseOilNum < 10)
                        {
                            if (UseOilNum > LastNums[2])
                            {
                                displayNum = 10 - UseOilNum;
                                displayType = DisplayType.RemindMission;
                                LastNums[2] = UseOilNum;
                            }
                        }
                        else if (UseOilNum >= 10)
                        {
                            isComplete = true;
                        }
                        break;
                    case 5:
                        if (JumpToPlatfomNum < 20)
                        {
                            if (JumpToPlatfomNum > LastNums[3])
                            {
                                if (JumpToPlatfomNum % 5 == 0)
                                {
                                    displayNum = 20 - JumpToPlatfomNum;
                                    displayType = DisplayType.RemindMission;
                                    LastNums[3] = JumpToPlatfomNum;
                                }
                            }
                        }
                        else if (JumpToPlatfomNum >= 20)
                        {
                            isComplete = true;
                        }
                        break;
                    case 6:
                        if (DiamondsCatchHandle._IsLeftOne())
                        {
                            isComplete = true;
                        }
                        break;
                    case 7:
                        if (EscapeFromGuardNum < 5)
                        {
                            if (EscapeFromGuardNum > LastNums[4])
                            {
                                displayNum = 5 - EscapeFromGuardNum;
                                displayType = DisplayType.RemindMission;
                                LastNums[4] = EscapeFromGuardNum;
                            }
                        }
                        else if (EscapeFromGuardNum >= 5)
                        {
                            isComplete = true;
                        }
                        break;
                    case 8:
                        if (GameManager.distance < 2000)
                        {
                            // Compared as an integer from parseInt; a reading that parses to 1000
                            // with LastNums[5] at 500 reminds of 1000 to go.
                            if (UnityBuiltins.parseInt(GameManager.distance) > LastNums[5])
                            {
                                if (UnityBuiltins.parseInt(GameManager.distance) % 500 == 0)
                                {
                                    displayNum = 2000 - UnityBuiltins.parseInt(GameManager.distance);
                                    displayType = DisplayType.RemindMission;
                                    LastNums[5] = UnityBuiltins.parseInt(GameManager.distance);
                                }
                            }
                        }
                        else if (GameManager.distance >= 2000)
                        {
                            isComplete = true;
                        }
                        break;
                    case 9:
                        if (StepOnCleanerNum < 3)
                        {
                            if (StepOnCleanerNum > LastNums[6])
                            {
                                displayNum = 3 - StepOnCleanerNum;
                                displayType = DisplayType.RemindMission;
                                LastNums[6] = StepOnCleanerNum;
                            }
                        }
                        else if (StepOnCleanerNum >= 3)
                        {
                            isComplete = true;
                        }
                        break;
                    case 10:
                        // Checks !IsPassMission itself, so DiamondsCatchHandle is not called once
                        // the slot has passed.
                        if (!IsPassMission[i] && DiamondsCatchHandle.GetCurContinPerNum() >= 5)
                        {
                            isComplete = true;
                        }
                        break;
                    case 11:
                        // Depends on hero and outfit saved in PlayerPrefs; AssignMission keeps
                        // this mission from hero 1.
                        if (GameManager.finishGame == true && PlayerPrefs.GetInt("Hero Selected") == 0 && PlayerPrefs.GetInt("Outfit M Current") == 3)
                        {
                            isComplete = true;
                        }
                        break;
                    case 12:
                        if (GameManager.distance < 5000)
                        {
                            if (UnityBuiltins.parseInt(GameManager.distance) > LastNums[7])
                            {
                                if (UnityBuiltins.parseInt(GameManager.distance) % 1000 == 0)
                                {
                                    displayNum = 5000 - UnityBuiltins.parseInt(GameManager.distance);
                                    displayType = DisplayType.RemindMission;
                                    LastNums[7] = UnityBuiltins.parseInt(GameManager.distance);
                                }
                            }
                        }
                        else if (GameManager.distance >= 5000)
                        {
                            isComplete = true;
                        }
                        break;
                    case 13:
                        if (StepOnDogNum < 5)
                        {
                            if (StepOnDogNum > LastNums[8])
                            {
                                displayNum = 5 - StepOnDogNum;
                                displayType = DisplayType.RemindMission;
                                LastNums[8] = StepOnDogNum;
                            }
                        }
                        else if (StepOnDogNum >= 5)
                        {
                            isComplete = true;
                        }
                        break;
                    case 14:
                        if (GameManager.finishGame == true && IsTriggerAlam == false)
                        {
                            isComplete = true;
                        }
                        break;
                    case 15:
                        if (DestroyStatueNum < 5)
                        {
                            if (DestroyStatueNum > LastNums[9])
                            {
                                displayNum = 5 - DestroyStatueNum;
                                displayType = DisplayType.RemindMission;
                                LastNums[9] = DestroyStatueNum;
                            }
                        }
                        else if (DestroyStatueNum >= 5)
                        {
                            isComplete = true;
                        }
                        break;
                    case 16:
                        if (GameManager.finishGame == true && PlayerPrefs.GetInt("Hero Selected") == 1 && PlayerPrefs.GetInt("Outfit F Current") == 11)
                        {
                            isComplete = true;
                        }
                        break;
                    case 17:
                        if (GameManager.finishGame == true && GameManager.score_year == 1)
                        {
                            isComplete = true;
                        }
                        break;
                    case 18:
                        if (GameManager.finishGame == true && UnityBuiltins.parseInt(GameManager.distance) <= 200)
                        {
                            isComplete = true;
                        }
                        break;
                    case 19:
                        if (!IsPassMission[i] && DiamondsCatchHandle.GetCurContinPerNum() >= 1)
                        {
                            isComplete = true;
                            // Marks mission 19 done, so later AssignMission calls give slot 0 a
                            // random mission.
                            PlayerPrefs.SetInt("Mission19", 1);
                        }
                        break;
                    case 20:
                        if (GameManager.diamondNumber < 20)
                        {
                            if (GameManager.diamondNumber > LastNums[10])
                            {
                                if (GameManager.diamondNumber % 5 == 0)
                                {
                                    displayNum = 20 - GameManager.diamondNumber;
                                    displayType = DisplayType.RemindMission;
                                    LastNums[10] = GameManager.diamondNumber;
                                }
                            }
                        }
                        else
                        {
                            isComplete = true;
                            // Frees slot 1 for random picks in later AssignMission calls.
                            PlayerPrefs.SetInt("Mission20", 1);
                        }
                        break;
                    case 21:
                        if (!IsPassMission[i] && JumpToPlatfomNum >= 5)
                        {
                            isComplete = true;
                            // Frees slot 2 for random picks in later AssignMission calls.
                            PlayerPrefs.SetInt("Mission21", 1);
                        }
                        break;
                    default:
                        break;
                }

                // Keeps a target that stays met, such as 50 diamonds, from being announced on
                // every call.
                if (!IsPassMission[i])
                {
                    if (isComplete)
                    {
                        IsPassMission[i] = true;
                        displayType = DisplayType.FinishMission;
                    }
                }

                // Each enqueue starts its own DisplayRemind, which waits its turn on BOOL.
                _RemainInfo RemainInfo = new _RemainInfo();
                if (displayType == DisplayType.RemindMission)
                {
                    DisplayMissionMenu.SetActive(true);

                    RemainInfo.MissonId = MissionIndex[i];
                    RemainInfo.DisplayType = displayType;
                    RemainInfo.DisplayNum = displayNum;
                    RemainQueue.Enqueue(RemainInfo);

                    StartCoroutine("DisplayRemind");
                }
                else if (displayType == DisplayType.FinishMission)
                {
                    DisplayMissionMenu.SetActive(true);

                    RemainInfo.MissonId = MissionIndex[i];
                    RemainInfo.DisplayType = displayType;
                    RemainInfo.DisplayNum = 0;
                    RemainQueue.Enqueue(RemainInfo);

                    StartCoroutine("DisplayRemind");
                }
            }
        }
    }

    int count = 1;
    /// <summary>
    /// Runs Process once count reaches 80; count restarts at 1 and is then bumped to 2, so the
    /// first call comes on frame 80 and later ones every 79 frames.
    /// </summary>
    public virtual void Update()
    {
        if (count >= 80)
        {
            count = 1;
            Process();
        }
        count++;
    }

    public virtual void Main() { }
}
