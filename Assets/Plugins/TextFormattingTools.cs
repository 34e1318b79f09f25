/*
 * Formats integers as text with a space between each group of three digits.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TextFormattingTools : MonoBehaviour 
{
	public void Start () {
		
	}
	
	public void Update () {
		
	}
	
	public static string SpacingNumbers (int number) 
	{
		if (number/1 == 0)
			return "0"; 
		
		var stack = new UnityScript.Lang.Array();//int
		
		int i;
		for (i=0; ;++i) {
			stack.Push(number % 1000);
			number /= 1000;
			
			if (number == 0) break;
		}
		
		// The last group pushed is the most significant and is written unpadded, while lower
		// groups are zero-padded to three digits, so 1005 becomes "1 005".
		var result = stack[i--].ToString();
		
		for (; i >= 0; --i) {
			if ((int)stack[i] < 10) 
				result = result + " 00" + stack[i];
			else if ((int)stack[i] < 100) 
				result = result + " 0" + stack[i];
			else
				result = result + " " + stack[i];
		}
		
		return result;
	}
}
