/*
 * Six dollar pack amounts stored as static ints (1, 5, 10, 20, 50, 100) and read through the class
 * without an instance. Start and Update are empty.
 */
using UnityEngine;


 [System.Serializable]
public class DollarObjectValue : MonoBehaviour
{
[System.NonSerialized] public static int label_PackDollars1 = 1;
[System.NonSerialized] public static int label_PackDollars2 = 5;
[System.NonSerialized] public static int label_PackDollars3 = 10;
[System.NonSerialized] public static int label_PackDollars4 = 20;
/// <summary>
/// EuroObjectValue has no 50 step, so the same field name can hold a different amount in each
/// class.
/// </summary>
[System.NonSerialized] public static int label_PackDollars5 = 50;
[System.NonSerialized] public static int label_PackDollars6 = 100;
       
        public DollarObjectValue()
        {
                
        }
        
        public virtual void Start ()
        {       
                
                
        }
        
        public virtual void Update ()
        {
                

        }


}
