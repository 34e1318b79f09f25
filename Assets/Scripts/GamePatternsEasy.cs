/*
 * Builds pools of level-section objects and hands them out at random, weighted by a rating per
 * pattern. Awake puts each original prefab reference into slot 1 of its pool. InitGameObjects must
 * then be called repeatedly, once per count from 0 to 28, to fill the other slots with clones
 * parked at x = 1024 under this object. getPattern rolls a pattern index and re-rolls it when its
 * rating fails or when pattern 7 would come twice running. It returns the pooled object or objects
 * for that index plus a width, drawing each object through a round-robin cursor.
 * DestroyGameObjects removes children one at a time from the end.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GamePatternsEasy : MonoBehaviour
{
    /// <summary>
    /// Original section objects; Awake stores each of these, except item and painting1, as slot 1
    /// of its pool, so the original itself is handed out in rotation with its clones.
    /// </summary>
    public GameObject ps_cr1_0;
    public GameObject ps_cr2_0;
    public GameObject ps_cr3_0_di4_1;
    public GameObject ps_p_1_di7_1;
    public GameObject ps_p_2_di3_2;
    public GameObject ps_p_1_di7_1_;
    public GameObject ps_p_2_di3_2_di_1;
    public GameObject ps_p_1_p_2_di2_2_di_1;
    public GameObject ps_ch_0_di5_0;
    /// <summary>
    /// Serves as the clone source at steps 20 and 21, and at step 22 becomes patternNum_10[2]
    /// itself, which moves it under this object and switches it off.
    /// </summary>
    public GameObject item;
    /// <summary>
    /// Only cloned, at steps 23 to 25; unlike the other originals it is never placed in a pool
    /// itself.
    /// </summary>
    public GameObject painting1;
    public GameObject ps_rb;
    /// <summary>
    /// Object pools, one per getPatternNum method; sizes come from the constructor and slots are
    /// filled by Awake and InitGameObjects, so a slot reads null until the step that fills it has
    /// run.
    /// </summary>
    private GameObject[] patternNum_1;
    private GameObject[] patternNum_2;
    private GameObject[] patternNum_3;
    private GameObject[] patternNum_4;
    private GameObject[] patternNum_5;
    private GameObject[] patternNum_6;
    private GameObject[] patternNum_7;
    private GameObject[] patternNum_8;
    private GameObject[] patternNum_9;
    private GameObject[] patternNum_10;
    private GameObject[] patternNum_11;
    private GameObject[] patternNum_12;
    /// <summary>
    /// Rating per pattern index 0 to 9, in the same order as patternWidthArray; getPattern rejects
    /// a pick whose rating is below a randomly rolled level.
    /// </summary>
    private ProbabilityLevel[] probabilityArray;
    /// <summary>
    /// Width returned as the last entry of each pattern, indexed by the same pattern index, e.g.
    /// index 3 gives 970 and index 9 gives 62.
    /// </summary>
    private int[] patternWidthArray;
    /// <summary>
    /// Last pattern index drawn by getPattern; it starts at 15, outside 0 to 9, so the first draw
    /// of pattern 7 is never blocked.
    /// </summary>
    private int itemSelected;
    /// <summary>
    /// Next InitGameObjects step; once it passes max, further calls do nothing.
    /// </summary>
    public int count;
    /// <summary>
    /// Last step InitGameObjects handles, inclusive: 29 calls, counts 0 to 28, fill every slot
    /// Awake leaves empty.
    /// </summary>
    private int max;
    /// <summary>
    /// Round-robin cursors, one per pool; each holds the slot its getPatternNum method reads next,
    /// and may equal the pool length between calls.
    /// </summary>
    private int selectPatternNum_1_index;
    private int selectPatternNum_2_index;
    private int selectPatternNum_3_index;
    private int selectPatternNum_4_index;
    private int selectPatternNum_5_index;
    private int selectPatternNum_6_index;
    private int selectPatternNum_7_index;
    private int selectPatternNum_8_index;
    private int selectPatternNum_9_index;
    private int selectPatternNum_10_index;
    private int selectPatternNum_11_index;
    private int selectPatternNum_12_index;
    /// <summary>
    /// Child count read by the most recent DestroyGameObjects call.
    /// </summary>
    public int tmp;

    /// <summary>
    /// Each pool holds one original plus its clones; e.g. patternNum_4 has four slots, with clones
    /// at 0, 2 and 3 and the original at 1. patternNum_10 and patternNum_11 have no original from
    /// Awake.
    /// </summary>
    public GamePatternsEasy()
    {
        this.patternNum_1 = new GameObject[3];
        this.patternNum_2 = new GameObject[3];
        this.patternNum_3 = new GameObject[3];
        this.patternNum_4 = new GameObject[4];
        this.patternNum_5 = new GameObject[3];
        this.patternNum_6 = new GameObject[4];
        this.patternNum_7 = new GameObject[4];
        this.patternNum_8 = new GameObject[3];
        this.patternNum_9 = new GameObject[2];
        this.patternNum_10 = new GameObject[3];
        this.patternNum_11 = new GameObject[3];
        this.patternNum_12 = new GameObject[4];
        this.probabilityArray = new ProbabilityLevel[] { ProbabilityLevel.Occasional, ProbabilityLevel.Rare, ProbabilityLevel.Frequent, ProbabilityLevel.Frequent, ProbabilityLevel.Numerous, ProbabilityLevel.Numerous, ProbabilityLevel.Regular, ProbabilityLevel.Occasional, ProbabilityLevel.Occasional, ProbabilityLevel.Numerous };
        this.patternWidthArray = new int[] { 216, 216, 216, 970, 1198, 336, 286, 264, 272, 62 };
        this.itemSelected = 15;
        this.max = 28;
    }

    /// <summary>
    /// Each call performs one step chosen by count and then advances count, so the cloning is
    /// spread over 29 calls rather than done at once.
    /// </summary>
    public virtual void InitGameObjects()
    {
        // The check is inclusive, so count 28 still runs its step, and from 29 on the method
        // returns without work.
        if (this.count <= this.max)
        {
            switch (this.count)
            {
                case 0:
                {
                    // Clones are parented under this object, which is what lets DestroyGameObjects
                    // find them later, and moved to world x = 1024 while keeping the prefab's y
                    // and z. Slot 1 is skipped because Awake already holds the original there.
                    this.patternNum_1[0] = (GameObject)UnityEngine.Object.Instantiate(this.ps_cr1_0);
                    this.patternNum_1[0].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_1[0].transform.position;
                    position.x = 1024;
                    this.patternNum_1[0].transform.position = position;
                    break;
                }
                case 1:
                {
                    this.patternNum_1[2] = (GameObject)UnityEngine.Object.Instantiate(this.ps_cr1_0);
                    this.patternNum_1[2].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_1[2].transform.position;
                    position.x = 1024;
                    this.patternNum_1[2].transform.position = position;
                    break;
                }
                case 2:
                {
                    this.patternNum_2[0] = (GameObject)UnityEngine.Object.Instantiate(this.ps_cr2_0);
                    this.patternNum_2[0].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_2[0].transform.position;
                    position.x = 1024;
                    this.patternNum_2[0].transform.position = position;
                    break;
                }
                case 3:
                {
                    this.patternNum_2[2] = (GameObject)UnityEngine.Object.Instantiate(this.ps_cr2_0);
                    this.patternNum_2[2].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_2[2].transform.position;
                    position.x = 1024;
                    this.patternNum_2[2].transform.position = position;
                    break;
                }
                case 4:
                {
                    this.patternNum_3[0] = (GameObject)UnityEngine.Object.Instantiate(this.ps_cr3_0_di4_1);
                    this.patternNum_3[0].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_3[0].transform.position;
                    position.x = 1024;
                    this.patternNum_3[0].transform.position = position;
                    break;
                }
                case 5:
                {
                    this.patternNum_3[2] = (GameObject)UnityEngine.Object.Instantiate(this.ps_cr3_0_di4_1);
                    this.patternNum_3[2].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_3[2].transform.position;
                    position.x = 1024;
                    this.patternNum_3[2].transform.position = position;
                    break;
                }
                case 6:
                {
                    // Four-slot pools take three clones, at 0, 2 and 3, around the original in
                    // slot 1.
                    this.patternNum_4[0] = (GameObject)UnityEngine.Object.Instantiate(this.ps_p_1_di7_1);
                    this.patternNum_4[0].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_4[0].transform.position;
                    position.x = 1024;
                    this.patternNum_4[0].transform.position = position;
                    break;
                }
                case 7:
                {
                    this.patternNum_4[2] = (GameObject)UnityEngine.Object.Instantiate(this.ps_p_1_di7_1);
                    this.patternNum_4[2].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_4[2].transform.position;
                    position.x = 1024;
                    this.patternNum_4[2].transform.position = position;
                    break;
                }
                case 8:
                {
                    this.patternNum_4[3] = (GameObject)UnityEngine.Object.Instantiate(this.ps_p_1_di7_1);
                    this.patternNum_4[3].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_4[3].transform.position;
                    position.x = 1024;
                    this.patternNum_4[3].transform.position = position;
                    break;
                }
                case 9:
                {
                    this.patternNum_5[0] = (GameObject)UnityEngine.Object.Instantiate(this.ps_p_2_di3_2);
                    this.patternNum_5[0].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_5[0].transform.position;
                    position.x = 1024;
                    this.patternNum_5[0].transform.position = position;
                    break;
                }
                case 10:
                {
                    this.patternNum_5[2] = (GameObject)UnityEngine.Object.Instantiate(this.ps_p_2_di3_2);
                    this.patternNum_5[2].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_5[2].transform.position;
                    position.x = 1024;
                    this.patternNum_5[2].transform.position = position;
                    break;
                }
                case 11:
                {
                    this.patternNum_6[0] = (GameObject)UnityEngine.Object.Instantiate(this.ps_p_1_di7_1_);
                    this.patternNum_6[0].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_6[0].transform.position;
                    position.x = 1024;
                    this.patternNum_6[0].transform.position = position;
                    break;
                }
                case 12:
                {
                    this.patternNum_6[2] = (GameObject)UnityEngine.Object.Instantiate(this.ps_p_1_di7_1_);
                    this.patternNum_6[2].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_6[2].transform.position;
                    position.x = 1024;
                    this.patternNum_6[2].transform.position = position;
                    break;
                }
                case 13:
                {
                    this.patternNum_6[3] = (GameObject)UnityEngine.Object.Instantiate(this.ps_p_1_di7_1_);
                    this.patternNum_6[3].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_6[3].transform.position;
                    position.x = 1024;
                    this.patternNum_6[3].transform.position = position;
                    break;
                }
                case 14:
                {
                    this.patternNum_7[0] = (GameObject)UnityEngine.Object.Instantiate(this.ps_p_2_di3_2_di_1);
                    this.patternNum_7[0].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_7[0].transform.position;
                    position.x = 1024;
                    this.patternNum_7[0].transform.position = position;
                    break;
                }
                case 15:
                {
                    this.patternNum_7[2] = (GameObject)UnityEngine.Object.Instantiate(this.ps_p_2_di3_2_di_1);
                    this.patternNum_7[2].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_7[2].transform.position;
                    position.x = 1024;
                    this.patternNum_7[2].transform.position = position;
                    break;
                }
                case 16:
                {
                    this.patternNum_7[3] = (GameObject)UnityEngine.Object.Instantiate(this.ps_p_2_di3_2_di_1);
                    this.patternNum_7[3].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_7[3].transform.position;
                    position.x = 1024;
                    this.patternNum_7[3].transform.position = position;
                    break;
                }
                case 17:
                {
                    this.patternNum_8[0] = (GameObject)UnityEngine.Object.Instantiate(this.ps_p_1_p_2_di2_2_di_1);
                    this.patternNum_8[0].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_8[0].transform.position;
                    position.x = 1024;
                    this.patternNum_8[0].transform.position = position;
                    break;
                }
                case 18:
                {
                    this.patternNum_8[2] = (GameObject)UnityEngine.Object.Instantiate(this.ps_p_1_p_2_di2_2_di_1);
                    this.patternNum_8[2].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_8[2].transform.position;
                    position.x = 1024;
                    this.patternNum_8[2].transform.position = position;
                    break;
                }
                case 19:
                {
                    // patternNum_9 has only two slots, so this one clone at 0, with the original
                    // at 1, completes it.
                    this.patternNum_9[0] = (GameObject)UnityEngine.Object.Instantiate(this.ps_ch_0_di5_0);
                    this.patternNum_9[0].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_9[0].transform.position;
                    position.x = 1024;
                    this.patternNum_9[0].transform.position = position;
                    break;
                }
                case 20:
                {
                    // Item clones are placed differently: local x is set to the original's world
                    // x, world z is forced to 0, and the clone starts inactive.
                    this.patternNum_10[0] = (GameObject)UnityEngine.Object.Instantiate(this.item);
                    this.patternNum_10[0].transform.parent = this.gameObject.transform;
                    Vector3 localPosition = this.patternNum_10[0].transform.localPosition;
                    localPosition.x = this.item.transform.position.x;
                    this.patternNum_10[0].transform.localPosition = localPosition;
                    Vector3 position = this.patternNum_10[0].transform.position;
                    position.z = 0;
                    this.patternNum_10[0].transform.position = position;
                    this.patternNum_10[0].SetActive(false);
                    break;
                }
                case 21:
                {
                    this.patternNum_10[1] = (GameObject)UnityEngine.Object.Instantiate(this.item);
                    this.patternNum_10[1].transform.parent = this.gameObject.transform;
                    Vector3 localPosition = this.patternNum_10[1].transform.localPosition;
                    localPosition.x = this.item.transform.position.x;
                    this.patternNum_10[1].transform.localPosition = localPosition;
                    Vector3 position = this.patternNum_10[1].transform.position;
                    position.z = 0;
                    this.patternNum_10[1].transform.position = position;
                    this.patternNum_10[1].SetActive(false);
                    break;
                }
                case 22:
                {
                    // No clone here; the original item object is stored in slot 2 and goes through
                    // the same reparenting, repositioning and deactivation.
                    this.patternNum_10[2] = this.item;
                    this.patternNum_10[2].transform.parent = this.gameObject.transform;
                    Vector3 localPosition = this.patternNum_10[2].transform.localPosition;
                    localPosition.x = this.item.transform.position.x;
                    this.patternNum_10[2].transform.localPosition = localPosition;
                    Vector3 position = this.patternNum_10[2].transform.position;
                    position.z = 0;
                    this.patternNum_10[2].transform.position = position;
                    this.patternNum_10[2].SetActive(false);
                    break;
                }
                case 23:
                {
                    // All three painting slots are clones; painting1 itself stays out of the pool.
                    this.patternNum_11[0] = (GameObject)UnityEngine.Object.Instantiate(this.painting1);
                    this.patternNum_11[0].transform.parent = this.gameObject.transform;
                    Vector3 localPosition = this.patternNum_11[0].transform.localPosition;
                    localPosition.x = this.painting1.transform.position.x;
                    this.patternNum_11[0].transform.localPosition = localPosition;
                    Vector3 position = this.patternNum_11[0].transform.position;
                    position.z = 0;
                    this.patternNum_11[0].transform.position = position;
                    this.patternNum_11[0].SetActive(false);
                    break;
                }
                case 24:
                {
                    this.patternNum_11[1] = (GameObject)UnityEngine.Object.Instantiate(this.painting1);
                    this.patternNum_11[1].transform.parent = this.gameObject.transform;
                    Vector3 localPosition = this.patternNum_11[1].transform.localPosition;
                    localPosition.x = this.painting1.transform.position.x;
                    this.patternNum_11[1].transform.localPosition = localPosition;
                    Vector3 position = this.patternNum_11[1].transform.position;
                    position.z = 0;
                    this.patternNum_11[1].transform.position = position;
                    this.patternNum_11[1].SetActive(false);
                    break;
                }
                case 25:
                {
                    this.patternNum_11[2] = (GameObject)UnityEngine.Object.Instantiate(this.painting1);
                    this.patternNum_11[2].transform.parent = this.gameObject.transform;
                    Vector3 localPosition = this.patternNum_11[2].transform.localPosition;
                    localPosition.x = this.painting1.transform.position.x;
                    this.patternNum_11[2].transform.localPosition = localPosition;
                    Vector3 position = this.patternNum_11[2].transform.position;
                    position.z = 0;
                    this.patternNum_11[2].transform.position = position;
                    this.patternNum_11[2].SetActive(false);
                    break;
                }
                case 26:
                {
                    // The ps_rb pool gets three clones at 0, 2 and 3 around the original in slot
                    // 1, like patternNum_4.
                    this.patternNum_12[0] = (GameObject)UnityEngine.Object.Instantiate(this.ps_rb);
                    this.patternNum_12[0].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_12[0].transform.position;
                    position.x = 1024;
                    this.patternNum_12[0].transform.position = position;
                    break;
                }
                case 27:
                {
                    this.patternNum_12[2] = (GameObject)UnityEngine.Object.Instantiate(this.ps_rb);
                    this.patternNum_12[2].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_12[2].transform.position;
                    position.x = 1024;
                    this.patternNum_12[2].transform.position = position;
                    break;
                }
                case 28:
                {
                    this.patternNum_12[3] = (GameObject)UnityEngine.Object.Instantiate(this.ps_rb);
                    this.patternNum_12[3].transform.parent = this.gameObject.transform;
                    Vector3 position = this.patternNum_12[3].transform.position;
                    position.x = 1024;
                    this.patternNum_12[3].transform.position = position;
                    break;
                }
            }

            // Advancing here moves the next call on to the next slot; every count from 0 to 28 has
            // a case above.
            this.count++;
        }
    }

    /// <summary>
    /// Places the original reference in slot 1 of ten pools. patternNum_10 and patternNum_11 get
    /// nothing here; InitGameObjects fills all of their slots.
    /// </summary>
    public virtual void Awake()
    {
        this.patternNum_1[1] = this.ps_cr1_0;
        this.patternNum_2[1] = this.ps_cr2_0;
        this.patternNum_3[1] = this.ps_cr3_0_di4_1;
        this.patternNum_4[1] = this.ps_p_1_di7_1;
        this.patternNum_5[1] = this.ps_p_2_di3_2;
        this.patternNum_6[1] = this.ps_p_1_di7_1_;
        this.patternNum_7[1] = this.ps_p_2_di3_2_di_1;
        this.patternNum_8[1] = this.ps_p_1_p_2_di2_2_di_1;
        this.patternNum_9[1] = this.ps_ch_0_di5_0;
        this.patternNum_12[1] = this.ps_rb;
    }

    public virtual UnityScript.Lang.Array getPattern()
    {
        // Random.Range with ints excludes the upper bound, so the +1 makes the level run from 0 up
        // to Normal inclusive. A pattern rated at or above Normal therefore passes the rating
        // check on every roll.
        ProbabilityLevel level = (ProbabilityLevel)UnityEngine.Random.Range(0, (int)ProbabilityLevel.Normal + 1);
        // The upper bound 10 is exclusive, giving indexes 0 to 9, one per entry of
        // probabilityArray and patternWidthArray.
        int patternIndex = UnityEngine.Random.Range(0, 10);
        UnityScript.Lang.Array result;
        // Pattern 7, the item pool, is not drawn twice running: if the last index drawn, accepted
        // or not, was also 7, the method starts over through recursion.
        if (patternIndex == 7 && this.itemSelected == patternIndex)
            result = this.getPattern();
        else
        {
            // Stored before the rating check, so a pick that is rejected below still counts as the
            // last draw for the rule above.
            this.itemSelected = patternIndex;
            // A pattern survives only when the rolled level is no higher than its rating;
            // otherwise the whole draw repeats in a new recursive call.
            if (this.probabilityArray[patternIndex] < level)
                result = this.getPattern();
            else
            {
                UnityScript.Lang.Array array = new UnityScript.Lang.Array();
                // Most patterns push a single pooled object. Patterns 3 and 4 push their own index
                // and then two objects, so the array length and its first entry tell the two
                // layouts apart.
                switch (patternIndex)
                {
                    case 0:
                        array.Push(this.getPatternNum_1());
                        break;
                    case 1:
                        array.Push(this.getPatternNum_2());
                        break;
                    case 2:
                        array.Push(this.getPatternNum_3());
                        break;
                    case 3:
                        // Example: index 3 yields [3, next patternNum_4 object, next patternNum_5
                        // object, 970].
                        array.Push(3);
                        array.Push(this.getPatternNum_4());
                        array.Push(this.getPatternNum_5());
                        break;
                    case 4:
                        array.Push(4);
                        array.Push(this.getPatternNum_6());
                        array.Push(this.getPatternNum_7());
                        break;
                    case 5:
                        array.Push(this.getPatternNum_8());
                        break;
                    case 6:
                        array.Push(this.getPatternNum_9());
                        break;
                    case 7:
                        array.Push(this.getPatternNum_10());
                        break;
                    case 8:
                        array.Push(this.getPatternNum_11());
                        break;
                    case 9:
                        array.Push(this.getPatternNum_12());
                        break;
                }

                // The width is always the last entry, e.g. index 0 yields [next patternNum_1
                // object, 216].
                array.Push(this.patternWidthArray[patternIndex]);
                result = array;
            }
        }

        return result;
    }

    /// <summary>
    /// Returns the pool slots in order and wraps to 0 after the last one; with three slots,
    /// successive calls read 0, 1, 2, 0, and so on. The reset is checked before reading because the
    /// post-increment leaves the cursor at Length after the last slot.
    /// </summary>
    public virtual GameObject getPatternNum_1()
    {
        if (this.selectPatternNum_1_index >= this.patternNum_1.Length)
            this.selectPatternNum_1_index = 0;
        return this.patternNum_1[this.selectPatternNum_1_index++];
    }

    public virtual GameObject getPatternNum_2()
    {
        if (this.selectPatternNum_2_index >= this.patternNum_2.Length)
            this.selectPatternNum_2_index = 0;
        return this.patternNum_2[this.selectPatternNum_2_index++];
    }

    public virtual GameObject getPatternNum_3()
    {
        if (this.selectPatternNum_3_index >= this.patternNum_3.Length)
            this.selectPatternNum_3_index = 0;
        return this.patternNum_3[this.selectPatternNum_3_index++];
    }

    public virtual GameObject getPatternNum_4()
    {
        if (this.selectPatternNum_4_index >= this.patternNum_4.Length)
            this.selectPatternNum_4_index = 0;
        return this.patternNum_4[this.selectPatternNum_4_index++];
    }

    public virtual GameObject getPatternNum_5()
    {
        if (this.selectPatternNum_5_index >= this.patternNum_5.Length)
            this.selectPatternNum_5_index = 0;
        return this.patternNum_5[this.selectPatternNum_5_index++];
    }

    public virtual GameObject getPatternNum_6()
    {
        if (this.selectPatternNum_6_index >= this.patternNum_6.Length)
            this.selectPatternNum_6_index = 0;
        return this.patternNum_6[this.selectPatternNum_6_index++];
    }

    public virtual GameObject getPatternNum_7()
    {
        if (this.selectPatternNum_7_index >= this.patternNum_7.Length)
            this.selectPatternNum_7_index = 0;
        return this.patternNum_7[this.selectPatternNum_7_index++];
    }

    public virtual GameObject getPatternNum_8()
    {
        if (this.selectPatternNum_8_index >= this.patternNum_8.Length)
            this.selectPatternNum_8_index = 0;
        return this.patternNum_8[this.selectPatternNum_8_index++];
    }

    /// <summary>
    /// Two slots, so successive calls alternate between the clone and the original.
    /// </summary>
    public virtual GameObject getPatternNum_9()
    {
        if (this.selectPatternNum_9_index >= this.patternNum_9.Length)
            this.selectPatternNum_9_index = 0;
        return this.patternNum_9[this.selectPatternNum_9_index++];
    }

    /// <summary>
    /// Rotates through the two item clones and then the original item object in slot 2.
    /// </summary>
    public virtual GameObject getPatternNum_10()
    {
        if (this.selectPatternNum_10_index >= this.patternNum_10.Length)
            this.selectPatternNum_10_index = 0;
        return this.patternNum_10[this.selectPatternNum_10_index++];
    }

    public virtual GameObject getPatternNum_11()
    {
        if (this.selectPatternNum_11_index >= this.patternNum_11.Length)
            this.selectPatternNum_11_index = 0;
        return this.patternNum_11[this.selectPatternNum_11_index++];
    }

    /// <summary>
    /// Four slots, the three clones plus the original at 1, returned in the order 0, 1, 2, 3 and
    /// then round again.
    /// </summary>
    public virtual GameObject getPatternNum_12()
    {
        if (this.selectPatternNum_12_index >= this.patternNum_12.Length)
            this.selectPatternNum_12_index = 0;
        return this.patternNum_12[this.selectPatternNum_12_index++];
    }

    /// <summary>
    /// Returns false once no children remain, so calling it until false clears the clones and the
    /// item object reparented at step 22.
    /// </summary>
    public virtual bool DestroyGameObjects()
    {
        bool result;
        // Object.Destroy takes effect at the end of the frame, so within one frame this count does
        // not drop, and repeated calls target the same child; one call per frame removes one
        // child.
        this.tmp = this.gameObject.transform.GetChildCount();
        if (0 < this.tmp)
        {
            // GetChild(tmp - 1) is the last child in sibling order, so children are removed from
            // the end of the list.
            UnityEngine.Object.Destroy(this.gameObject.transform.GetChild(this.tmp - 1).gameObject);
            result = true;
        }
        else
            result = false;
        return result;
    }

    public virtual void Main()
    {
    }
}
