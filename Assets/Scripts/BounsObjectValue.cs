/*
 * Holds sixteen static integer values, three levels for each of five names plus one single value,
 * shared by every instance; Start and Update do nothing.
 */
using UnityEngine;
[System.Serializable]
public class BounsObjectValue : MonoBehaviour
{
	public BounsObjectValue()
	{
		
	}
	
	/// <summary>
	/// NonSerialized keeps these out of saved scene data, so they come only from these initializers
	/// unless other code assigns them.
	/// </summary>
	[System.NonSerialized]
	public static int label_AspirateurNiveau1 = 1250;

	
	[System.NonSerialized]
	public static int label_AspirateurNiveau2 = 7500;
	
	[System.NonSerialized]
	public static int label_AspirateurNiveau3 = 22500;

	
	/// <summary>
	/// In the Huile, Brouilla, Pilule and MultiplicateurScore groups, level 2 is five times level 1
	/// and level 3 is three times level 2, for example 3000, 15000 and 45000; the Aspirateur group
	/// steps by six and then by three.
	/// </summary>
	[System.NonSerialized]
	public static int label_Huile1 = 500;

	
	[System.NonSerialized]
	public static int label_Huile2 = 2500;

	
	[System.NonSerialized]
	public static int label_Huile3 = 7500;

	
	[System.NonSerialized]
	public static int label_Brouilla1 = 2000;

	
	[System.NonSerialized]
	public static int label_Brouilla2 = 10000;

	
	[System.NonSerialized]
	public static int label_Brouilla3 = 30000;

	
	[System.NonSerialized]
	public static int label_Pilule1 = 2500;

	
	[System.NonSerialized]
	public static int label_Pilule2 = 12500;

	
	[System.NonSerialized]
	public static int label_Pilule3 = 37500;

	
	[System.NonSerialized]
	public static int label_MultiplicateurScore2 = 3000;

	
	[System.NonSerialized]
	public static int label_MultiplicateurScore3 = 15000;

	
	[System.NonSerialized]
	public static int label_MultiplicateurScore4 = 45000;

	
	[System.NonSerialized]
	public static int label_LightOff = 3000;

	
	// Use this for initialization
	public void Start ()
	{
	
	}
	
	// Update is called once per frame
	public void Update ()
	{
		
	}
}
