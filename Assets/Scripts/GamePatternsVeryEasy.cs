/*
 * Keeps fourteen small object pools and hands out one randomly chosen pattern at a time, together
 * with its width. Awake fills each pool with clones of an inspector prefab, parents them to this
 * object and moves them to x = 1024, then puts the prefab itself in the last slot. getPattern
 * draws a pool index and keeps or redraws it by rejection against probabilityArray. It then
 * returns an Array holding the next object from that pool and the matching patternWidthArray
 * entry. Each getPatternNum_N walks its pool round-robin, and DestroyGameObjects removes this
 * object's children one per call.
 */
using System;
using UnityEngine;


[System.Serializable]
public class GamePatternsVeryEasy : MonoBehaviour
{
	public GameObject item_;
	
	public GameObject ps_scr1_0_;
	
	public GameObject ps_scr2_0_;
	
	public GameObject ps_scr3_0_;
	
	public GameObject ps_scr1_0_di5_0_;
	
	public GameObject ps_scr2_0_di5_0_;
	
	public GameObject ps_scr3_0_di5_0_;
	
	public GameObject ps_di3_0_;
	
	public GameObject ps_p_1_di3_1_;
	
	public GameObject ps_p2_1_di6_1_;
	
	public GameObject ps_di7_0_;
	
	public GameObject ps_p_1_;
	
	public GameObject ps_p_2_di3_0_;
	
	public GameObject ps_rb_;
	
	GameObject[] patternsArray_1 = new GameObject[14];
	
	GameObject[] patternsArray_2 = new GameObject[14];
	
	/// <summary>
	/// Weight for each pattern index 0..13, read in getPattern; a level with a larger underlying
	/// enum value passes the random draw more often. The order must stay aligned with the pools and
	/// patternWidthArray.
	/// </summary>
	ProbabilityLevel[] probabilityArray = new ProbabilityLevel[]{ProbabilityLevel.Regular, ProbabilityLevel.Occasional, ProbabilityLevel.Rare, ProbabilityLevel.Rare, ProbabilityLevel.Occasional, ProbabilityLevel.Occasional, 
	ProbabilityLevel.Regular, ProbabilityLevel.Numerous, ProbabilityLevel.Frequent, ProbabilityLevel.Frequent, ProbabilityLevel.Regular, ProbabilityLevel.Frequent, ProbabilityLevel.Regular, 
	ProbabilityLevel.Numerous};
	
	/// <summary>
	/// Width returned with each pattern, indexed the same way; for example, a draw of 9 returns 596
	/// and a draw of 13 returns 62.
	/// </summary>
	int[] patternWidthArray = new int[]{100, 216, 216, 216, 301, 301, 301, 346, 296, 596, 476, 296, 247, 62};
	
	bool selected = true;
	
	/// <summary>
	/// The pool for index 0 has three slots (two clones plus item_); every other pool has two (one
	/// clone plus its prefab).
	/// </summary>
	GameObject[] patternNum_1 = new GameObject[3];
	
	GameObject[] patternNum_2 = new GameObject[2];
	
	GameObject[] patternNum_3 = new GameObject[2];
	
	GameObject[] patternNum_4 = new GameObject[2];
	
	GameObject[] patternNum_5 = new GameObject[2];
	
	GameObject[] patternNum_6 = new GameObject[2];
	
	GameObject[] patternNum_7 = new GameObject[2];
	
	GameObject[] patternNum_8 = new GameObject[2];
	
	GameObject[] patternNum_9 = new GameObject[2];
	
	GameObject[] patternNum_10 = new GameObject[2];
	
	GameObject[] patternNum_11 = new GameObject[2];
	
	GameObject[] patternNum_12 = new GameObject[2];
	
	GameObject[] patternNum_13 = new GameObject[2];
	
	GameObject[] patternNum_14 = new GameObject[2];
	
	/// <summary>
	/// Index of the previous draw in getPattern; starting at 15, outside 0..13, lets the very first
	/// draw be index 0.
	/// </summary>
	int itemSelected = 15;
	
	public int count;
	
	int max = 28;
	
	/// <summary>
	/// Per-pool cursors pointing at the next slot to hand out; they start at 0 and wrap inside the
	/// matching getPatternNum_N.
	/// </summary>
	int selectPatternNum_1_index;
	
	int selectPatternNum_2_index;
	
	int selectPatternNum_3_index;
	
	int selectPatternNum_4_index;
	
	int selectPatternNum_5_index;
	
	int selectPatternNum_6_index;
	
	int selectPatternNum_7_index;
	
	int selectPatternNum_8_index;
	
	int selectPatternNum_9_index;
	
	int selectPatternNum_10_index;
	
	int selectPatternNum_11_index;
	
	int selectPatternNum_12_index;
	
	int selectPatternNum_13_index;
	
	int selectPatternNum_14_index;

	public int tmp;
	
	// Called before the first frame update
	public virtual void  Awake (){
		// Runs Length - 1 times, here twice, leaving the last slot for item_ itself.
		for (int i = 0; i < patternNum_1.Length - 1; i++)
		{
			patternNum_1[i] = (GameObject) UnityEngine.Object.Instantiate(item_);
			patternNum_1[i].transform.parent = gameObject.transform;
			Vector3 position = patternNum_1[i].transform.position;
			// Vector3 is a struct, so the position is copied, changed and written back whole to
			// put the clone at world x = 1024.
			position.x = 1024;
			patternNum_1[i].transform.position = position;
			// Position is read again after the first write and z is zeroed, so only clones in pool
			// 1 get z = 0.
			position = patternNum_1[i].transform.position;
			position.z = 0;
			patternNum_1[i].transform.position = position;
			// Clones of item_ start inactive; clones in pools 2 to 13 keep whatever active state
			// the prefab had.
			patternNum_1[i].SetActive(false);
		}
		// The inspector object itself becomes the last slot, so it is handed out in rotation like
		// the clones; it is not reparented or moved here.
		patternNum_1[patternNum_1.Length - 1] = item_;
		for (int i = 0; i < patternNum_2.Length - 1; i++)
		{
			patternNum_2[i] = (GameObject) UnityEngine.Object.Instantiate(ps_scr1_0_);
			patternNum_2[i].transform.parent = gameObject.transform;
			Vector3 position = patternNum_2[i].transform.position;
			position.x = 1024;
			patternNum_2[i].transform.position = position;
		}
		patternNum_2[patternNum_2.Length - 1] = ps_scr1_0_;
		for (int i = 0; i < patternNum_3.Length - 1; i++)
		{
			patternNum_3[i] = (GameObject) UnityEngine.Object.Instantiate(ps_scr2_0_);
			patternNum_3[i].transform.parent = gameObject.transform;
			Vector3 position = patternNum_3[i].transform.position;
			position.x = 1024;
			patternNum_3[i].transform.position = position;
		}
		patternNum_3[patternNum_3.Length - 1] = ps_scr2_0_;
		for (int i = 0; i < patternNum_4.Length - 1; i++)
		{
			patternNum_4[i] = (GameObject) UnityEngine.Object.Instantiate(ps_scr3_0_);
			patternNum_4[i].transform.parent = gameObject.transform;
			Vector3 position = patternNum_4[i].transform.position;
			position.x = 1024;
			patternNum_4[i].transform.position = position;
		}
		patternNum_4[patternNum_4.Length - 1] = ps_scr3_0_;
		for (int i = 0; i < patternNum_5.Length - 1; i++)
		{
			patternNum_5[i] = (GameObject) UnityEngine.Object.Instantiate(ps_scr1_0_di5_0_);
			patternNum_5[i].transform.parent = gameObject.transform;
			Vector3 position = patternNum_5[i].transform.position;
			position.x = 1024;
			patternNum_5[i].transform.position = position;
		}
		patternNum_5[patternNum_5.Length - 1] = ps_scr1_0_di5_0_;
		for (int i = 0; i < patternNum_6.Length - 1; i++)
		{
			patternNum_6[i] = (GameObject) UnityEngine.Object.Instantiate(ps_scr2_0_di5_0_);
			patternNum_6[i].transform.parent = gameObject.transform;
			Vector3 position = patternNum_6[i].transform.position;
			position.x = 1024;
			patternNum_6[i].transform.position = position;
		}
		patternNum_6[patternNum_6.Length - 1] = ps_scr2_0_di5_0_;
		for (int i = 0; i < patternNum_7.Length - 1; i++)
		{
			patternNum_7[i] = (GameObject) UnityEngine.Object.Instantiate(ps_scr3_0_di5_0_);
			patternNum_7[i].transform.parent = gameObject.transform;
			Vector3 position = patternNum_7[i].transform.position;
			position.x = 1024;
			patternNum_7[i].transform.position = position;
		}
		patternNum_7[patternNum_7.Length - 1] = ps_scr3_0_di5_0_;
		for (int i = 0; i < patternNum_8.Length - 1; i++)
		{
			patternNum_8[i] = (GameObject) UnityEngine.Object.Instantiate(ps_di3_0_);
			patternNum_8[i].transform.parent = gameObject.transform;
			Vector3 position = patternNum_8[i].transform.position;
			position.x = 1024;
			patternNum_8[i].transform.position = position;
		}
		patternNum_8[patternNum_8.Length - 1] = ps_di3_0_;
		for (int i = 0; i < patternNum_9.Length - 1; i++)
		{
			patternNum_9[i] = (GameObject) UnityEngine.Object.Instantiate(ps_p_1_di3_1_);
			patternNum_9[i].transform.parent = gameObject.transform;
			Vector3 position = patternNum_9[i].transform.position;
			position.x = 1024;
			patternNum_9[i].transform.position = position;
		}
		patternNum_9[patternNum_9.Length - 1] = ps_p_1_di3_1_;
		for (int i = 0; i < patternNum_10.Length - 1; i++)
		{
			patternNum_10[i] = (GameObject) UnityEngine.Object.Instantiate(ps_p2_1_di6_1_);
			patternNum_10[i].transform.parent = gameObject.transform;
			Vector3 position = patternNum_10[i].transform.position;
			position.x = 1024;
			patternNum_10[i].transform.position = position;
		}
		patternNum_10[patternNum_10.Length - 1] = ps_p2_1_di6_1_;
		for (int i = 0; i < patternNum_11.Length - 1; i++)
		{
			patternNum_11[i] = (GameObject) UnityEngine.Object.Instantiate(ps_di7_0_);
			patternNum_11[i].transform.parent = gameObject.transform;
			Vector3 position = patternNum_11[i].transform.position;
			position.x = 1024;
			patternNum_11[i].transform.position = position;
		}
		patternNum_11[patternNum_11.Length - 1] = ps_di7_0_;
		for (int i = 0; i < patternNum_12.Length - 1; i++)
		{
			patternNum_12[i] = (GameObject) UnityEngine.Object.Instantiate(ps_p_1_);
			patternNum_12[i].transform.parent = gameObject.transform;
			Vector3 position = patternNum_12[i].transform.position;
			position.x = 1024;
			patternNum_12[i].transform.position = position;
		}
		patternNum_12[patternNum_12.Length - 1] = ps_p_1_;
		for (int i = 0; i < patternNum_13.Length - 1; i++)
		{
			patternNum_13[i] = (GameObject) UnityEngine.Object.Instantiate(ps_p_2_di3_0_);
			patternNum_13[i].transform.parent = gameObject.transform;
			Vector3 position = patternNum_13[i].transform.position;
			position.x = 1024;
			patternNum_13[i].transform.position = position;
		}
		patternNum_13[patternNum_13.Length - 1] = ps_p_2_di3_0_;
		for (int i = 0; i < patternNum_14.Length - 1; i++)
		{
			patternNum_14[i] = (GameObject) UnityEngine.Object.Instantiate(ps_rb_);
			patternNum_14[i].transform.parent = gameObject.transform;
			Vector3 position = patternNum_14[i].transform.position;
			position.x = 1024;
			patternNum_14[i].transform.position = position;
			// As in pool 1, clones of ps_rb_ start inactive.
			patternNum_14[i].SetActive(false);
		}
		patternNum_14[patternNum_14.Length - 1] = ps_rb_;
	}
	
	/// <summary>
	/// Returns a two-element Array: [0] is the pooled GameObject and [1] is its width as an int.
	/// Retries happen by recursion, so each rejected or repeated draw adds a stack frame.
	/// </summary>
	public virtual UnityScript.Lang.Array getPattern (){
		// The int overload of Random.Range excludes the upper bound, so this yields any level from
		// 0 up to and including Normal, each equally likely.
		ProbabilityLevel probability = (ProbabilityLevel) UnityEngine.Random.Range(0, (int)ProbabilityLevel.Normal + 1);
		int num;
		// Pattern index 0..13, uniform before weighting.
		num = UnityEngine.Random.Range(0, 14);
		// Index 0 is never accepted twice in a row: drawing it right after a previous draw of 0
		// forces a fresh draw.
		if (num == 0 && itemSelected == num){
			return getPattern();
		}else {
			// Recorded before the weight test, so a rejected draw of 0 still blocks index 0 on the
			// next attempt.
			itemSelected = num;
			UnityScript.Lang.Array pattern;
			// A pattern is kept only if its level is at least the random level; a pattern whose
			// level is at or above Normal is kept every time.
			if (probabilityArray[num] >= probability){
				UnityScript.Lang.Array result;
				result = new UnityScript.Lang.Array();
				if (num == 0){
					result.Push(getPatternNum_1());
				}else if(num == 1){
					result.Push(getPatternNum_2());
				}else if(num == 2){
					result.Push(getPatternNum_3());
				}else if(num == 3){
					result.Push(getPatternNum_4());
				}else if(num == 4){
					result.Push(getPatternNum_5());
				}else if(num == 5){
					result.Push(getPatternNum_6());
				}else if(num == 6){
					result.Push(getPatternNum_7());
				}else if(num == 7){
					result.Push(getPatternNum_8());
				}else if(num == 8){
					result.Push(getPatternNum_9());
				}else if(num == 9){
					result.Push(getPatternNum_10());
				}else if(num == 10){
					result.Push(getPatternNum_11());
				}else if(num == 11){
					result.Push(getPatternNum_12());
				}else if(num == 12){
					result.Push(getPatternNum_13());
				}else if(num == 13){
					result.Push(getPatternNum_14());
				}
				// The width is pushed second, so callers read the object at [0] and the width at
				// [1].
				result.Push(patternWidthArray[num]);
				pattern = result;
			} else{
				// A rejected draw starts over with a new random level as well as a new index.
				pattern = getPattern();
			}
			return pattern;
		}
	}
	
	/// <summary>
	/// Round-robin over a pool: the cursor resets once it reaches Length, then the slot is returned
	/// and the cursor advances. With three slots, successive calls give 0, 1, 2, 0, so only three
	/// distinct objects ever come from pool 1.
	/// </summary>
	public virtual GameObject getPatternNum_1 (){
		if (selectPatternNum_1_index >= patternNum_1.Length){
			selectPatternNum_1_index = 0;
		}
		return patternNum_1[selectPatternNum_1_index++];
	}
	
	public virtual GameObject getPatternNum_2 (){
		if (selectPatternNum_2_index >= patternNum_2.Length){
			selectPatternNum_2_index = 0;
		}
		return patternNum_2[selectPatternNum_2_index++];
	}
	
	public virtual GameObject getPatternNum_3 (){
		if (selectPatternNum_3_index >= patternNum_3.Length){
			selectPatternNum_3_index = 0;
		}
		return patternNum_3[selectPatternNum_3_index++];
	}
	
	public virtual GameObject getPatternNum_4 (){
		if (selectPatternNum_4_index >= patternNum_4.Length){
			selectPatternNum_4_index = 0;
		}
		return patternNum_4[selectPatternNum_4_index++];
	}
	
	public virtual GameObject getPatternNum_5 (){
		if (selectPatternNum_5_index >= patternNum_5.Length){
			selectPatternNum_5_index = 0;
		}
		return patternNum_5[selectPatternNum_5_index++];
	}
	
	public virtual GameObject getPatternNum_6 (){
		if (selectPatternNum_6_index >= patternNum_6.Length){
			selectPatternNum_6_index = 0;
		}
		return patternNum_6[selectPatternNum_6_index++];
	}
	
	public virtual GameObject getPatternNum_7 (){
		if (selectPatternNum_7_index >= patternNum_7.Length){
			selectPatternNum_7_index = 0;
		}
		return patternNum_7[selectPatternNum_7_index++];
	}
	
	public virtual GameObject getPatternNum_8 (){
		if (selectPatternNum_8_index >= patternNum_8.Length){
			selectPatternNum_8_index = 0;
		}
		return patternNum_8[selectPatternNum_8_index++];
	}
	
	public virtual GameObject getPatternNum_9 (){
		if (selectPatternNum_9_index >= patternNum_9.Length){
			selectPatternNum_9_index = 0;
		}
		return patternNum_9[selectPatternNum_9_index++];
	}
	
	public virtual GameObject getPatternNum_10 (){
		if (selectPatternNum_10_index >= patternNum_10.Length){
			selectPatternNum_10_index = 0;
		}
		return patternNum_10[selectPatternNum_10_index++];
	}
	
	public virtual GameObject getPatternNum_11 (){
		if (selectPatternNum_11_index >= patternNum_11.Length){
			selectPatternNum_11_index = 0;
		}
		return patternNum_11[selectPatternNum_11_index++];
	}
	
	public virtual GameObject getPatternNum_12 (){
		if (selectPatternNum_12_index >= patternNum_12.Length){
			selectPatternNum_12_index = 0;
		}
		return patternNum_12[selectPatternNum_12_index++];
	}
	
	public virtual GameObject getPatternNum_13 (){
		if (selectPatternNum_13_index >= patternNum_13.Length){
			selectPatternNum_13_index = 0;
		}
		return patternNum_13[selectPatternNum_13_index++];
	}
	
	/// <summary>
	/// Same round-robin as the other pools; with two slots, calls alternate between the clone and
	/// ps_rb_.
	/// </summary>
	public virtual GameObject getPatternNum_14 (){
		if (selectPatternNum_14_index >= patternNum_14.Length){
			selectPatternNum_14_index = 0;
		}
		return patternNum_14[selectPatternNum_14_index++];
	}
	
	/// <summary>
	/// Destroys the last child of this object and returns true, or returns false when it has no
	/// children, so a caller can repeat it until it returns false.
	/// </summary>
	public virtual bool DestroyGameObjects (){
		tmp = gameObject.transform.GetChildCount();
		if (tmp > 0){
			// Object.Destroy is deferred to the end of the frame, so repeated calls within one
			// frame see the same count and target the same child. Pooled clones are children too
			// and are destroyed this way.
			UnityEngine.Object.Destroy(gameObject.transform.GetChild(tmp - 1).gameObject);
			return true;
		}
		return false;
	}

	public virtual void  Main (){}
}
