// Holds the place of GadgetWords (Plugins/commname0.cs) until its part comes in: what files in the build name.
public class GadgetWords : UnityEngine.MonoBehaviour
{
	public int index_selected;
	public bool isValid = true;
	public virtual void setValid(int direction) {}
	public virtual void setLastIndex(int index) {}
}
