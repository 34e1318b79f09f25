// Holds the place of MoreDiamondsLoc (Loca/Shop.loca.cs) until its part comes in: what files in the build name.
public class MoreDiamondsLoc : UnityEngine.MonoBehaviour
{
	public static int index_selected = 0;
	public bool isValid = true;
	public void setTurnLeft() {}
	public void setTurnRight() {}
	public void setLastIndex(int index) {}
}
