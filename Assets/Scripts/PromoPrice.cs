using UnityEngine;

/// <summary>
/// Start, Update and Main are empty, so this component has no behaviour.
/// </summary>
public class PromoPrice : MonoBehaviour {
	
		public PromoPrice(){

		}
		// Use this for initialization
		public virtual  void  Start (){}
		
		// Update is called once per frame
		public virtual  void  Update (){}

		public virtual void  Main (){}
}
