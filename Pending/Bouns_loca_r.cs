// Holds the place of BounsLocal (Scripts/Bouns_loca_r.cs) until its part comes in: what files in the build name.
public class BounsLocal : UnityEngine.MonoBehaviour
{
	public static float judgeTime;
	public int index_selected;
	public bool isValid = true;
	public virtual void setValid(int direction) {}
	public virtual void setLastIndex(int index) {}
}
