/*
 * At Start, places this object at one of two local positions that differ only in x: 0 when
 * GameManager.score_year is non-zero, 52.47571 when it is zero.
 */
using UnityEngine;

[System.Serializable]
public class SentenceFit : MonoBehaviour
{
	Vector3[] PosArray;
	
	public SentenceFit ()
	{
		PosArray = new Vector3[2];
	}
	
	public virtual void Start ()
	{
		PosArray[0] = new Vector3(0f, 185.0001f, -1.00008f);
		PosArray[1] = new Vector3(52.47571f, 185.0001f, -1.00008f);
		gameObject.transform.localPosition = GameManager.score_year != 0 ? PosArray[0] : PosArray[1];
	}
}
