// Holds the place of Challenges (Challenges.cs) until its part comes in: what files in the build name.
public class Challenges : UnityEngine.MonoBehaviour
{
	public int index_selected;
	public bool isValid = true;
	public void setValid(int direction) {}
	public void setLastIndex(int index) {}
}
