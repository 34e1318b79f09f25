/*
 * Prices for skill levels, stored as static fields and read through the class, so no instance
 * needs to be in the scene. The empty Start and Update do nothing; changing a field at runtime
 * affects every reader.
 */
using UnityEngine;


 [System.Serializable]
public class CompetencesObjectValue : MonoBehaviour
{
	/// <summary>
	/// The three levels double each step: 25000, 50000, 100000.
	/// </summary>
	[System.NonSerialized] public static int label_AcheteurLevel1 = 25000 ;
	[System.NonSerialized] public static int label_AcheteurLevel2 = 50000;
	[System.NonSerialized] public static int label_AcheteurLevel3 = 100000 ;
	
	[System.NonSerialized] public static int label_SuperJump = 50000 ;
	
	[System.NonSerialized] public static int label_LeCollectionneurLevel1 = 5000 ;
	[System.NonSerialized] public static int label_LeCollectionneurLevel2 = 10000;
	[System.NonSerialized] public static int label_LeCollectionneurLevel3 = 25000;
	
	[System.NonSerialized] public static int label_Le6Sens = 1000 ;


		
		public CompetencesObjectValue()
		{
			
		}
		
		public virtual void Start ()
		{	
			
			
		}
		
		public virtual void Update ()
		{
			

		}



}
