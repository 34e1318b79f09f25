/*
 * Keeps six pools of hard obstacle patterns and hands out one at random, along with its width.
 * Awake puts each template in slot 1 of its pool. Each call to InitGameObjects fills one more slot
 * with a copy until count passes max. getPattern picks a pool by weighted draw and takes that
 * pool's slots in turn, so the same objects are reused.
 */
using UnityEngine;

// The patterns of the hard part of the run: dogs, lasers, security gates, swinging planks and cameras.
// Each pattern has a pool of copies, made one a frame by InitGameObjects; the template is a slot too.
[System.Serializable]
public class GamePatternsHard : MonoBehaviour
{
    public GameObject ps_do_0;
    public GameObject ps_la_0;
    public GameObject ps_sg_0_di3_0;
    public GameObject ps_p_1_la_0;
    public GameObject ps_sw_1;
    public GameObject ps_cr2_0_ca_0;
    /// <summary>
    /// A pool of three slots holds two copies around the template, and a pool of two holds one copy
    /// in slot 0.
    /// </summary>
    private GameObject[] patternNum_1 = new GameObject[3];
    private GameObject[] patternNum_2 = new GameObject[3];
    private GameObject[] patternNum_3 = new GameObject[2];
    private GameObject[] patternNum_4 = new GameObject[2];
    private GameObject[] patternNum_5 = new GameObject[2];
    private GameObject[] patternNum_6 = new GameObject[3];
    private ProbabilityLevel[] probabilityArray = { ProbabilityLevel.Regular, ProbabilityLevel.Frequent, ProbabilityLevel.Occasional, ProbabilityLevel.Regular, ProbabilityLevel.Occasional, ProbabilityLevel.Frequent };
    private int[] patternWidthArray = { 260, 120, 400, 596, 300, 560 };
    private int[] selectPatternNum_index = new int[6];
    public int count;
    /// <summary>
    /// Cases 0 to 8 make nine copies, so count stops at 9 and later calls do nothing.
    /// </summary>
    private int max = 8;

    public virtual void InitGameObjects()
    {
        if (count <= max)
        {
            switch (count)
            {
                case 0:
                    patternNum_1[0] = copy(ps_do_0);
                    break;
                case 1:
                    patternNum_1[2] = copy(ps_do_0);
                    break;
                case 2:
                    patternNum_2[0] = copy(ps_la_0);
                    break;
                case 3:
                    patternNum_2[2] = copy(ps_la_0);
                    break;
                case 4:
                    patternNum_3[0] = copy(ps_sg_0_di3_0);
                    break;
                case 5:
                    patternNum_4[0] = copy(ps_p_1_la_0);
                    break;
                case 6:
                    patternNum_5[0] = copy(ps_sw_1);
                    break;
                case 7:
                    patternNum_6[0] = copy(ps_cr2_0_ca_0);
                    break;
                case 8:
                    patternNum_6[2] = copy(ps_cr2_0_ca_0);
                    break;
            }
            count++;
        }
    }

    private GameObject copy(GameObject template)
    {
        // Copies are parented to this object, which is where DestroyGameObjects looks, and are
        // placed at world x 1024.
        GameObject pattern = (GameObject)Object.Instantiate(template);
        pattern.transform.parent = gameObject.transform;
        var position = pattern.transform.position;
        position.x = 1024;
        pattern.transform.position = position;
        return pattern;
    }

    public virtual void Awake()
    {
        patternNum_1[1] = ps_do_0;
        patternNum_2[1] = ps_la_0;
        patternNum_3[1] = ps_sg_0_di3_0;
        patternNum_4[1] = ps_p_1_la_0;
        patternNum_5[1] = ps_sw_1;
        patternNum_6[1] = ps_cr2_0_ca_0;
    }

    public virtual GameObject getPatternNum(GameObject[] patternNum, int index)
    {
        // Each pool has its own cursor, which wraps to 0 past the last slot: a pool of three gives
        // slots 0, 1, 2, 0 and so on.
        if (selectPatternNum_index[index] >= patternNum.Length)
            selectPatternNum_index[index] = 0;
        return patternNum[selectPatternNum_index[index]++];
    }

    public virtual UnityScript.Lang.Array getPattern()
    {
        // Random.Range with ints excludes its maximum, hence the +1, so every level up to Normal
        // can be drawn.
        var probability = (ProbabilityLevel)Random.Range(0, (int)ProbabilityLevel.Normal + 1);
        var patternNum = Random.Range(0, 6);
        // A pattern is kept only when its level is at or above the drawn one in enum order,
        // otherwise both draws repeat; levels later in the enum therefore win more often.
        if (probabilityArray[patternNum] >= probability)
        {
            var array = new UnityScript.Lang.Array();
            GameObject[][] pools = { patternNum_1, patternNum_2, patternNum_3, patternNum_4, patternNum_5, patternNum_6 };
            array.Push(getPatternNum(pools[patternNum], patternNum));
            // The result holds the pattern first, then its width.
            array.Push(patternWidthArray[patternNum]);
            return array;
        }
        else
        {
            return getPattern();
        }
    }

    public int tmp;
    public virtual bool DestroyGameObjects()
    {
        // Destroy takes effect at the end of the frame, so the child count drops only then; the
        // method returns false once no children are left.
        tmp = gameObject.transform.GetChildCount();
        if (tmp > 0)
        {
            Object.Destroy(gameObject.transform.GetChild(tmp - 1).gameObject);
            return true;
        }
        return false;
    }

    public virtual void Main()
    {
    }
}
