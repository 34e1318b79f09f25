/*
 * Five euro pack amounts stored as static floats, using the label_PackDollars names: 1, 5, 10, 20,
 * 100. Read through the class; Start and Update are empty.
 */
using UnityEngine;


 [System.Serializable]
public class EuroObjectValue : MonoBehaviour
{
[System.NonSerialized] public static float label_PackDollars1 = 1;
[System.NonSerialized] public static float label_PackDollars2 = 5;
[System.NonSerialized] public static float label_PackDollars3 = 10;
[System.NonSerialized] public static float label_PackDollars4 = 20;
/// <summary>
/// The fifth value is 100 here, while DollarObjectValue uses 50 for its fifth and 100 for its
/// sixth.
/// </summary>
[System.NonSerialized] public static float label_PackDollars5 = 100;
       
        public EuroObjectValue()
        {
                
        }
        
        public virtual void Start ()
        {       
                
                
        }
        
        public virtual void Update ()
        {
                

        }


}
