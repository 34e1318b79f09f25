/*
 * Counts Update calls to flash a result: white appears at count 1, blue replaces it at 30, and at
 * 60 the object hides and resets for reuse.
 */
using UnityEngine;

public class Perfect : MonoBehaviour
{
	private	int time;
	public GameObject objPerfect_white;
	public GameObject objPerfect_blue;
	public float speed;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{	
		if(time == 1)
		{
			objPerfect_white.SetActive(true);
		}
		if(time == 30)
		{
			objPerfect_white.SetActive(false);
			objPerfect_blue.SetActive(true);
		}
		else if (time == 60)
		{
			gameObject.SetActive (false);
			objPerfect_blue.SetActive(false);
			time = 0;
		}
		time++;
	}
}
