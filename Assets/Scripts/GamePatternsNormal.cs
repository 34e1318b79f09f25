/// <summary>
/// Keeps pools of pattern objects and hands them out through weighted random picks. Awake puts each
/// of the 17 inspector-assigned objects itself into one slot of its pool, and InitGameObjects, one
/// copy per call, fills the remaining slots with copies parented under this object. The
/// getPatternNum_N getters cycle through their pools, and getPattern draws a pattern index, accepts
/// it against probabilityArray, and returns the chosen pooled objects plus a width.
/// DestroyGameObjects removes this object's children one per call. Slots that neither Awake nor
/// InitGameObjects has filled read as null.
/// </summary>
[System.Serializable]
public class GamePatternsNormal : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Each of these objects is stored directly in one pool slot by Awake and is also the source
    /// that InitGameObjects copies into the other slots of the same pool.
    /// </summary>
    public UnityEngine.GameObject ps_cr2_0_i_0;
    public UnityEngine.GameObject ps_cr1_0_ca_0;
    public UnityEngine.GameObject ps_p_1_ca_1_di1_0;
    public UnityEngine.GameObject ps_cc_0;
    public UnityEngine.GameObject ps_crc_0;
    public UnityEngine.GameObject ps_p_1_di3_1;
    public UnityEngine.GameObject ps_p_2_ca_0_di3_2;
    /// <summary>
    /// A separate field from ps_p_1_di3_1 despite the similar name: this one feeds patternNum_8,
    /// while ps_p_1_di3_1 feeds patternNum_6.
    /// </summary>
    public UnityEngine.GameObject ps_p_1_di3_1_;
    public UnityEngine.GameObject ps_di7_0_cc_0;
    public UnityEngine.GameObject ps_di7_0_crc_0;
    public UnityEngine.GameObject ps_ch_0_di9_0;
    public UnityEngine.GameObject ps_p_1_di7_1;
    public UnityEngine.GameObject ps_p_1_p_2_di3_2;
    public UnityEngine.GameObject ps_p_1;
    public UnityEngine.GameObject ps_p_2_di3_2;
    public UnityEngine.GameObject ps_cr3_0_di4_1;
    /// <summary>
    /// A separate field from ps_p_2_di3_2: this one feeds patternNum_17, while ps_p_2_di3_2 feeds
    /// patternNum_15.
    /// </summary>
    public UnityEngine.GameObject ps_p_2_di3_2_;
    /// <summary>
    /// One pool per pattern piece. Length-2 pools hold a copy at 0 and the assigned object at 1.
    /// Pools 2, 3, 4 and 9 hold copies at 0 and 2 with the object at 1. Pools 6, 7 and 8 hold
    /// copies at 0 and 1 with the object at 2.
    /// </summary>
    private UnityEngine.GameObject[] patternNum_1 = new UnityEngine.GameObject[2];
    private UnityEngine.GameObject[] patternNum_2 = new UnityEngine.GameObject[3];
    private UnityEngine.GameObject[] patternNum_3 = new UnityEngine.GameObject[3];
    private UnityEngine.GameObject[] patternNum_4 = new UnityEngine.GameObject[3];
    private UnityEngine.GameObject[] patternNum_5 = new UnityEngine.GameObject[2];
    private UnityEngine.GameObject[] patternNum_6 = new UnityEngine.GameObject[3];
    private UnityEngine.GameObject[] patternNum_7 = new UnityEngine.GameObject[3];
    private UnityEngine.GameObject[] patternNum_8 = new UnityEngine.GameObject[3];
    private UnityEngine.GameObject[] patternNum_9 = new UnityEngine.GameObject[3];
    private UnityEngine.GameObject[] patternNum_10 = new UnityEngine.GameObject[2];
    private UnityEngine.GameObject[] patternNum_11 = new UnityEngine.GameObject[2];
    /// <summary>
    /// The four-slot pools hold copies at 0, 1 and 3 around the assigned object at 2. Pools 12 and
    /// 13 serve pattern 9 of getPattern, and pools 14 to 17 serve pattern 10.
    /// </summary>
    private UnityEngine.GameObject[] patternNum_12 = new UnityEngine.GameObject[4];
    private UnityEngine.GameObject[] patternNum_13 = new UnityEngine.GameObject[4];
    private UnityEngine.GameObject[] patternNum_14 = new UnityEngine.GameObject[4];
    private UnityEngine.GameObject[] patternNum_15 = new UnityEngine.GameObject[4];
    private UnityEngine.GameObject[] patternNum_16 = new UnityEngine.GameObject[4];
    private UnityEngine.GameObject[] patternNum_17 = new UnityEngine.GameObject[4];
    /// <summary>
    /// Acceptance level for each pattern index that getPattern draws. It needs at least 11 entries,
    /// because the draw covers 0 through 10 and indexes this array directly.
    /// </summary>
    private ProbabilityLevel[] probabilityArray = { ProbabilityLevel.Occasional, ProbabilityLevel.Regular, ProbabilityLevel.Regular, ProbabilityLevel.Regular, ProbabilityLevel.Occasional, ProbabilityLevel.Regular, ProbabilityLevel.Regular, ProbabilityLevel.Occasional, ProbabilityLevel.Occasional, ProbabilityLevel.Numerous, ProbabilityLevel.Regular };
    /// <summary>
    /// The value getPattern appends last to the returned array, looked up by the same pattern
    /// index. Pattern 5, for example, ends with 1223.
    /// </summary>
    private int[] patternWidthArray = { 216, 371, 296, 123, 159, 1223, 440, 440, 500, 983, 1518 };
    /// <summary>
    /// Number of InitGameObjects calls that have run so far. It is public, and its value chooses
    /// which slot the next call fills.
    /// </summary>
    public int count;
    /// <summary>
    /// Last count value that still creates a copy. With 35, cases 0 through 35 run, giving 36
    /// copies in all, and later calls do nothing.
    /// </summary>
    private int max = 35;
    /// <summary>
    /// Creates one copy per call, chosen by count, so the pools fill gradually over 36 calls. Each
    /// case copies an assigned object, parents the copy under this object, stores it in a slot
    /// Awake leaves empty, and moves it to x = 1024.
    /// </summary>
    public virtual void InitGameObjects()
    {
        if (count <= max)
        {
            // Vector3 is a struct, so each case reads the position into this local, changes x and
            // writes the whole value back. Assigning transform.position.x directly would not
            // compile in C#.
            UnityEngine.Vector3 position;
            switch (count)
            {
                case 0:
                    // Instantiate without a position keeps the original's transform. Setting
                    // parent afterwards keeps the world position, so only x changes and y and z
                    // stay as copied.
                    patternNum_1[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_cr2_0_i_0);
                    patternNum_1[0].transform.parent = gameObject.transform;
                    position = patternNum_1[0].transform.position;
                    position.x = 1024;
                    patternNum_1[0].transform.position = position;
                    break;
                case 1:
                    patternNum_2[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_cr1_0_ca_0);
                    patternNum_2[0].transform.parent = gameObject.transform;
                    position = patternNum_2[0].transform.position;
                    position.x = 1024;
                    patternNum_2[0].transform.position = position;
                    break;
                case 2:
                    // Slot 1 of patternNum_2 is skipped here because Awake stores the assigned
                    // object there.
                    patternNum_2[2] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_cr1_0_ca_0);
                    patternNum_2[2].transform.parent = gameObject.transform;
                    position = patternNum_2[2].transform.position;
                    position.x = 1024;
                    patternNum_2[2].transform.position = position;
                    break;
                case 3:
                    patternNum_3[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1_ca_1_di1_0);
                    patternNum_3[0].transform.parent = gameObject.transform;
                    position = patternNum_3[0].transform.position;
                    position.x = 1024;
                    patternNum_3[0].transform.position = position;
                    break;
                case 4:
                    patternNum_3[2] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1_ca_1_di1_0);
                    patternNum_3[2].transform.parent = gameObject.transform;
                    position = patternNum_3[2].transform.position;
                    position.x = 1024;
                    patternNum_3[2].transform.position = position;
                    break;
                case 5:
                    patternNum_4[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_cc_0);
                    patternNum_4[0].transform.parent = gameObject.transform;
                    position = patternNum_4[0].transform.position;
                    position.x = 1024;
                    patternNum_4[0].transform.position = position;
                    break;
                case 6:
                    patternNum_4[2] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_cc_0);
                    patternNum_4[2].transform.parent = gameObject.transform;
                    position = patternNum_4[2].transform.position;
                    position.x = 1024;
                    patternNum_4[2].transform.position = position;
                    break;
                case 7:
                    patternNum_5[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_crc_0);
                    patternNum_5[0].transform.parent = gameObject.transform;
                    position = patternNum_5[0].transform.position;
                    position.x = 1024;
                    patternNum_5[0].transform.position = position;
                    break;
                case 8:
                    // Cases 8 to 11 fill pools 9, 10 and 11, and cases 12 to 17 go back to pools
                    // 6, 7 and 8, so pool numbers do not follow case numbers.
                    patternNum_9[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_di7_0_cc_0);
                    patternNum_9[0].transform.parent = gameObject.transform;
                    position = patternNum_9[0].transform.position;
                    position.x = 1024;
                    patternNum_9[0].transform.position = position;
                    break;
                case 9:
                    patternNum_9[2] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_di7_0_cc_0);
                    patternNum_9[2].transform.parent = gameObject.transform;
                    position = patternNum_9[2].transform.position;
                    position.x = 1024;
                    patternNum_9[2].transform.position = position;
                    break;
                case 10:
                    patternNum_10[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_di7_0_crc_0);
                    patternNum_10[0].transform.parent = gameObject.transform;
                    position = patternNum_10[0].transform.position;
                    position.x = 1024;
                    patternNum_10[0].transform.position = position;
                    break;
                case 11:
                    patternNum_11[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_ch_0_di9_0);
                    patternNum_11[0].transform.parent = gameObject.transform;
                    position = patternNum_11[0].transform.position;
                    position.x = 1024;
                    patternNum_11[0].transform.position = position;
                    break;
                case 12:
                    // In pools 6 to 8 the copies go into slots 0 and 1, since Awake uses slot 2
                    // for these pools.
                    patternNum_6[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1_di3_1);
                    patternNum_6[0].transform.parent = gameObject.transform;
                    position = patternNum_6[0].transform.position;
                    position.x = 1024;
                    patternNum_6[0].transform.position = position;
                    break;
                case 13:
                    patternNum_6[1] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1_di3_1);
                    patternNum_6[1].transform.parent = gameObject.transform;
                    position = patternNum_6[1].transform.position;
                    position.x = 1024;
                    patternNum_6[1].transform.position = position;
                    break;
                case 14:
                    patternNum_7[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_2_ca_0_di3_2);
                    patternNum_7[0].transform.parent = gameObject.transform;
                    position = patternNum_7[0].transform.position;
                    position.x = 1024;
                    patternNum_7[0].transform.position = position;
                    break;
                case 15:
                    patternNum_7[1] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_2_ca_0_di3_2);
                    patternNum_7[1].transform.parent = gameObject.transform;
                    position = patternNum_7[1].transform.position;
                    position.x = 1024;
                    patternNum_7[1].transform.position = position;
                    break;
                case 16:
                    patternNum_8[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1_di3_1_);
                    patternNum_8[0].transform.parent = gameObject.transform;
                    position = patternNum_8[0].transform.position;
                    position.x = 1024;
                    patternNum_8[0].transform.position = position;
                    break;
                case 17:
                    patternNum_8[1] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1_di3_1_);
                    patternNum_8[1].transform.parent = gameObject.transform;
                    position = patternNum_8[1].transform.position;
                    position.x = 1024;
                    patternNum_8[1].transform.position = position;
                    break;
                case 18:
                    // Each four-slot pool takes three copies, at slots 0, 1 and 3, around the
                    // assigned object that Awake puts at slot 2.
                    patternNum_12[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1_di7_1);
                    patternNum_12[0].transform.parent = gameObject.transform;
                    position = patternNum_12[0].transform.position;
                    position.x = 1024;
                    patternNum_12[0].transform.position = position;
                    break;
                case 19:
                    patternNum_12[1] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1_di7_1);
                    patternNum_12[1].transform.parent = gameObject.transform;
                    position = patternNum_12[1].transform.position;
                    position.x = 1024;
                    patternNum_12[1].transform.position = position;
                    break;
                case 20:
                    patternNum_12[3] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1_di7_1);
                    patternNum_12[3].transform.parent = gameObject.transform;
                    position = patternNum_12[3].transform.position;
                    position.x = 1024;
                    patternNum_12[3].transform.position = position;
                    break;
                case 21:
                    patternNum_13[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1_p_2_di3_2);
                    patternNum_13[0].transform.parent = gameObject.transform;
                    position = patternNum_13[0].transform.position;
                    position.x = 1024;
                    patternNum_13[0].transform.position = position;
                    break;
                case 22:
                    patternNum_13[1] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1_p_2_di3_2);
                    patternNum_13[1].transform.parent = gameObject.transform;
                    position = patternNum_13[1].transform.position;
                    position.x = 1024;
                    patternNum_13[1].transform.position = position;
                    break;
                case 23:
                    patternNum_13[3] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1_p_2_di3_2);
                    patternNum_13[3].transform.parent = gameObject.transform;
                    position = patternNum_13[3].transform.position;
                    position.x = 1024;
                    patternNum_13[3].transform.position = position;
                    break;
                case 24:
                    patternNum_14[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1);
                    patternNum_14[0].transform.parent = gameObject.transform;
                    position = patternNum_14[0].transform.position;
                    position.x = 1024;
                    patternNum_14[0].transform.position = position;
                    break;
                case 25:
                    patternNum_14[1] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1);
                    patternNum_14[1].transform.parent = gameObject.transform;
                    position = patternNum_14[1].transform.position;
                    position.x = 1024;
                    patternNum_14[1].transform.position = position;
                    break;
                case 26:
                    patternNum_14[3] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_1);
                    patternNum_14[3].transform.parent = gameObject.transform;
                    position = patternNum_14[3].transform.position;
                    position.x = 1024;
                    patternNum_14[3].transform.position = position;
                    break;
                case 27:
                    patternNum_15[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_2_di3_2);
                    patternNum_15[0].transform.parent = gameObject.transform;
                    position = patternNum_15[0].transform.position;
                    position.x = 1024;
                    patternNum_15[0].transform.position = position;
                    break;
                case 28:
                    patternNum_15[1] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_2_di3_2);
                    patternNum_15[1].transform.parent = gameObject.transform;
                    position = patternNum_15[1].transform.position;
                    position.x = 1024;
                    patternNum_15[1].transform.position = position;
                    break;
                case 29:
                    patternNum_15[3] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_2_di3_2);
                    patternNum_15[3].transform.parent = gameObject.transform;
                    position = patternNum_15[3].transform.position;
                    position.x = 1024;
                    patternNum_15[3].transform.position = position;
                    break;
                case 30:
                    patternNum_16[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_cr3_0_di4_1);
                    patternNum_16[0].transform.parent = gameObject.transform;
                    position = patternNum_16[0].transform.position;
                    position.x = 1024;
                    patternNum_16[0].transform.position = position;
                    break;
                case 31:
                    patternNum_16[1] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_cr3_0_di4_1);
                    patternNum_16[1].transform.parent = gameObject.transform;
                    position = patternNum_16[1].transform.position;
                    position.x = 1024;
                    patternNum_16[1].transform.position = position;
                    break;
                case 32:
                    patternNum_16[3] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_cr3_0_di4_1);
                    patternNum_16[3].transform.parent = gameObject.transform;
                    position = patternNum_16[3].transform.position;
                    position.x = 1024;
                    patternNum_16[3].transform.position = position;
                    break;
                case 33:
                    patternNum_17[0] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_2_di3_2_);
                    patternNum_17[0].transform.parent = gameObject.transform;
                    position = patternNum_17[0].transform.position;
                    position.x = 1024;
                    patternNum_17[0].transform.position = position;
                    break;
                case 34:
                    patternNum_17[1] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_2_di3_2_);
                    patternNum_17[1].transform.parent = gameObject.transform;
                    position = patternNum_17[1].transform.position;
                    position.x = 1024;
                    patternNum_17[1].transform.position = position;
                    break;
                // This is the last case reached, since max is 35. The following increment leaves
                // count at 36, which blocks further copies.
                case 35:
                    patternNum_17[3] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ps_p_2_di3_2_);
                    patternNum_17[3].transform.parent = gameObject.transform;
                    position = patternNum_17[3].transform.position;
                    position.x = 1024;
                    patternNum_17[3].transform.position = position;
                    break;
            }
            // Runs even when no case matches. A negative count set from outside therefore just
            // steps up toward 0 without creating a copy.
            count++;
        }
    }
    /// <summary>
    /// Puts each assigned object itself, not a copy, into the one slot of its pool that the
    /// InitGameObjects cases leave out. Unity calls Awake once when the component loads. Until
    /// then, every pool slot is null.
    /// </summary>
    public virtual void Awake()
    {
        patternNum_1[1] = ps_cr2_0_i_0;
        patternNum_2[1] = ps_cr1_0_ca_0;
        patternNum_3[1] = ps_p_1_ca_1_di1_0;
        patternNum_4[1] = ps_cc_0;
        patternNum_5[1] = ps_crc_0;
        patternNum_9[1] = ps_di7_0_cc_0;
        patternNum_10[1] = ps_di7_0_crc_0;
        patternNum_11[1] = ps_ch_0_di9_0;
        patternNum_6[2] = ps_p_1_di3_1;
        patternNum_7[2] = ps_p_2_ca_0_di3_2;
        patternNum_8[2] = ps_p_1_di3_1_;
        patternNum_12[2] = ps_p_1_di7_1;
        patternNum_13[2] = ps_p_1_p_2_di3_2;
        patternNum_14[2] = ps_p_1;
        patternNum_15[2] = ps_p_2_di3_2;
        patternNum_16[2] = ps_cr3_0_di4_1;
        patternNum_17[2] = ps_p_2_di3_2_;
    }
    /// <summary>
    /// Next slot each getter returns from its pool. Each index starts at 0 and goes back to 0 once
    /// it reaches its pool's length.
    /// </summary>
    private int selectPatternNum_1_index = 0;
    private int selectPatternNum_2_index = 0;
    private int selectPatternNum_3_index = 0;
    private int selectPatternNum_4_index = 0;
    private int selectPatternNum_5_index = 0;
    private int selectPatternNum_6_index = 0;
    private int selectPatternNum_7_index = 0;
    private int selectPatternNum_8_index = 0;
    private int selectPatternNum_9_index = 0;
    private int selectPatternNum_10_index = 0;
    private int selectPatternNum_11_index = 0;
    private int selectPatternNum_12_index = 0;
    private int selectPatternNum_13_index = 0;
    private int selectPatternNum_14_index = 0;
    private int selectPatternNum_15_index = 0;
    private int selectPatternNum_16_index = 0;
    private int selectPatternNum_17_index = 0;
    /// <summary>
    /// Returns pool slots in turn, so with this length-2 pool successive calls give slots 0, 1, 0,
    /// 1. The check wraps the index before the read and the post-increment advances it after, so
    /// the read never passes the end. An unfilled slot returns null.
    /// </summary>
    public virtual UnityEngine.GameObject getPatternNum_1()
    {
        if (selectPatternNum_1_index >= (patternNum_1).Length)
            selectPatternNum_1_index = 0;
        return patternNum_1[selectPatternNum_1_index++];
    }
    /// <summary>
    /// Cycles like getPatternNum_1. For this length-3 pool the order 0, 1, 2, 0 alternates copy,
    /// assigned object, copy.
    /// </summary>
    public virtual UnityEngine.GameObject getPatternNum_2()
    {
        if (selectPatternNum_2_index >= (patternNum_2).Length)
            selectPatternNum_2_index = 0;
        return patternNum_2[selectPatternNum_2_index++];
    }
    public virtual UnityEngine.GameObject getPatternNum_3()
    {
        if (selectPatternNum_3_index >= (patternNum_3).Length)
            selectPatternNum_3_index = 0;
        return patternNum_3[selectPatternNum_3_index++];
    }
    public virtual UnityEngine.GameObject getPatternNum_4()
    {
        if (selectPatternNum_4_index >= (patternNum_4).Length)
            selectPatternNum_4_index = 0;
        return patternNum_4[selectPatternNum_4_index++];
    }
    public virtual UnityEngine.GameObject getPatternNum_5()
    {
        if (selectPatternNum_5_index >= (patternNum_5).Length)
            selectPatternNum_5_index = 0;
        return patternNum_5[selectPatternNum_5_index++];
    }
    /// <summary>
    /// In pools 6 to 8 the cycle runs copy, copy, assigned object.
    /// </summary>
    public virtual UnityEngine.GameObject getPatternNum_6()
    {
        if (selectPatternNum_6_index >= (patternNum_6).Length)
            selectPatternNum_6_index = 0;
        return patternNum_6[selectPatternNum_6_index++];
    }
    public virtual UnityEngine.GameObject getPatternNum_7()
    {
        if (selectPatternNum_7_index >= (patternNum_7).Length)
            selectPatternNum_7_index = 0;
        return patternNum_7[selectPatternNum_7_index++];
    }
    public virtual UnityEngine.GameObject getPatternNum_8()
    {
        if (selectPatternNum_8_index >= (patternNum_8).Length)
            selectPatternNum_8_index = 0;
        return patternNum_8[selectPatternNum_8_index++];
    }
    public virtual UnityEngine.GameObject getPatternNum_9()
    {
        if (selectPatternNum_9_index >= (patternNum_9).Length)
            selectPatternNum_9_index = 0;
        return patternNum_9[selectPatternNum_9_index++];
    }
    public virtual UnityEngine.GameObject getPatternNum_10()
    {
        if (selectPatternNum_10_index >= (patternNum_10).Length)
            selectPatternNum_10_index = 0;
        return patternNum_10[selectPatternNum_10_index++];
    }
    public virtual UnityEngine.GameObject getPatternNum_11()
    {
        if (selectPatternNum_11_index >= (patternNum_11).Length)
            selectPatternNum_11_index = 0;
        return patternNum_11[selectPatternNum_11_index++];
    }
    /// <summary>
    /// Four-slot pools cycle copy, copy, assigned object, copy.
    /// </summary>
    public virtual UnityEngine.GameObject getPatternNum_12()
    {
        if (selectPatternNum_12_index >= (patternNum_12).Length)
            selectPatternNum_12_index = 0;
        return patternNum_12[selectPatternNum_12_index++];
    }
    public virtual UnityEngine.GameObject getPatternNum_13()
    {
        if (selectPatternNum_13_index >= (patternNum_13).Length)
            selectPatternNum_13_index = 0;
        return patternNum_13[selectPatternNum_13_index++];
    }
    public virtual UnityEngine.GameObject getPatternNum_14()
    {
        if (selectPatternNum_14_index >= (patternNum_14).Length)
            selectPatternNum_14_index = 0;
        return patternNum_14[selectPatternNum_14_index++];
    }
    public virtual UnityEngine.GameObject getPatternNum_15()
    {
        if (selectPatternNum_15_index >= (patternNum_15).Length)
            selectPatternNum_15_index = 0;
        return patternNum_15[selectPatternNum_15_index++];
    }
    public virtual UnityEngine.GameObject getPatternNum_16()
    {
        if (selectPatternNum_16_index >= (patternNum_16).Length)
            selectPatternNum_16_index = 0;
        return patternNum_16[selectPatternNum_16_index++];
    }
    /// <summary>
    /// Within getPattern this getter is reached only through pattern 10, together with getters 14
    /// to 16.
    /// </summary>
    public virtual UnityEngine.GameObject getPatternNum_17()
    {
        if (selectPatternNum_17_index >= (patternNum_17).Length)
            selectPatternNum_17_index = 0;
        return patternNum_17[selectPatternNum_17_index++];
    }
    /// <summary>
    /// Picks a pattern by rejection: it draws a level and an index, keeps the index if its
    /// probabilityArray level is at least the drawn level, and otherwise draws again by recursion.
    /// The returned UnityScript Array ends with the width from patternWidthArray. Before the width
    /// come the pooled objects, and patterns 5, 9 and 10 begin with an extra integer.
    /// </summary>
    public virtual UnityScript.Lang.Array getPattern()
    {
        // The int overload of Random.Range excludes its upper bound, so the + 1 makes the roll run
        // from 0 through Normal inclusive. A level whose integer value is k passes for rolls 0
        // through k, so higher levels are accepted more often.
        var probability = (ProbabilityLevel)UnityEngine.Random.Range(0, (int)ProbabilityLevel.Normal + 1);
        // Draws an index from 0 to 10, one for each of the 11 entries in probabilityArray and
        // patternWidthArray.
        var patternNum = UnityEngine.Random.Range(0, 11);
        // Enum values compare by their underlying integers, so this passes when the pattern's
        // level is at or above the roll. Getters are called only after acceptance, so a rejected
        // draw leaves every pool's cycling index unchanged.
        if (probabilityArray[patternNum] >= probability)
        {
            var array = new UnityScript.Lang.Array();
            // Pattern index and pool number differ. Indexes 0 to 4 use pools 1 to 5, indexes 6 to
            // 8 use pools 9 to 11, and indexes 5, 9 and 10 combine several pools.
            switch (patternNum)
            {
                case 0:
                    array.Push(getPatternNum_1());
                    break;
                case 1:
                    array.Push(getPatternNum_2());
                    break;
                case 2:
                    array.Push(getPatternNum_3());
                    break;
                case 3:
                    array.Push(getPatternNum_4());
                    break;
                case 4:
                    array.Push(getPatternNum_5());
                    break;
                case 5:
                    // This is a multi-piece pattern: the array becomes the integer 1, then one
                    // object each from pools 6, 7 and 8, then the width 1223.
                    array.Push(1);
                    array.Push(getPatternNum_6());
                    array.Push(getPatternNum_7());
                    array.Push(getPatternNum_8());
                    break;
                case 6:
                    array.Push(getPatternNum_9());
                    break;
                case 7:
                    array.Push(getPatternNum_10());
                    break;
                case 8:
                    array.Push(getPatternNum_11());
                    break;
                case 9:
                    // Here the leading integer is 5, followed by objects from pools 12 and 13 and
                    // then the width 983.
                    array.Push(5);
                    array.Push(getPatternNum_12());
                    array.Push(getPatternNum_13());
                    break;
                case 10:
                    // The leading 1 is followed by four objects from pools 14 to 17, and the width
                    // 1518 ends the array.
                    array.Push(1);
                    array.Push(getPatternNum_14());
                    array.Push(getPatternNum_15());
                    array.Push(getPatternNum_16());
                    array.Push(getPatternNum_17());
                    break;
            }
            // Appended for every accepted pattern, so the width is always the last element
            // whatever the pattern's length. A single-piece pattern yields a two-element array.
            array.Push(patternWidthArray[patternNum]);
            return array;
        }
        else
        {
            // Each rejected draw adds a stack frame, and this call returns whatever the accepted
            // nested call returns.
            return getPattern();
        }
    }
    /// <summary>
    /// Child count read by the most recent DestroyGameObjects call; it is public, so it stays
    /// readable after the call.
    /// </summary>
    public int tmp;
    /// <summary>
    /// Removes the last child of this object and returns true, or returns false when there are no
    /// children. The children include the copies that InitGameObjects parented here.
    /// </summary>
    public virtual bool DestroyGameObjects()
    {
        // GetChildCount gives the number of direct children of this transform.
        tmp = gameObject.transform.GetChildCount();
        if (tmp > 0)
        {
            // Index tmp - 1 is the last child. Destroy takes effect after the current frame's
            // update, so the child count does not drop within the same frame, and a second call in
            // that frame targets the same child again.
            UnityEngine.Object.Destroy(gameObject.transform.GetChild(tmp - 1).gameObject);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Has an empty body, so calling it does nothing.
    /// </summary>
    public virtual void Main()
    {
    }
}
