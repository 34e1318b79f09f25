// Holds the place of Compentences (compentences.cs) until its part comes in: what files in the build name.
public class Compentences : UnityEngine.MonoBehaviour
{
	public int index_selected;
	public bool isValid = true;
	public virtual void setValid(int direction) {}
	public virtual void setLastIndex(int index) {}
}
