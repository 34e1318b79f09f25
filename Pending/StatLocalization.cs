// Holds the place of StatLocalization (Main_Menu_Script/StatLocalization.cs) until its part comes in: what files in the build name.
public class StatLocalization : UnityEngine.MonoBehaviour
{
	public int index_selected;
	public bool isValid = true;
	public virtual void setValid(int direction) {}
	public virtual void setLastIndex(int index) {}
}
