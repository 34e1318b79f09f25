// Holds the place of CollectionsLoca (Menus/CollectionsCtrl.cs) until its part comes in: what files in the build name.
public class CollectionsLoca : UnityEngine.MonoBehaviour
{
	public static int id = 0;
	public int index_selected;
	public bool isValid = true;
	public virtual void setTurnLeft() {}
	public virtual void setTurnRight() {}
	public virtual void setLastIndex(int index) {}
}
