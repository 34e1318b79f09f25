using UnityEngine;

// The six collections of paintings (Ixmelix, Van Gogh, Delacroix, De La Tour, Picasso, Bruegel), four
// paintings each, owned when "Collection <Name> <n> Owned" is 1.
[System.Serializable]
public class CollectionManager : MonoBehaviour
{
	public static string[] collectionNames = new string[] { "Ixmelix", "Vangogh", "Delacroix", "Delatour", "Picasso", "Bruegel" };
	public int[] paintNumAtStart = new int[6]; //The paintings of each collection owned when the run began.
	
	public virtual void Init ()
	{
		for (int i = 0; i < 6; i++)
			paintNumAtStart [i] = GetPaintNum (i);
	}
	
	/// <summary>
	/// collection is an index 0..5 into collectionNames. Counts paintings 1 to 4, so the result is
	/// 0..4. A missing key reads as 0 and counts as not owned.
	/// </summary>
	public static int GetPaintNum (int collection)
	{
		int owned = 0;
		for (int j = 1; j <= 4; j++) {
			if (PlayerPrefs.GetInt ("Collection " + collectionNames [collection] + " " + j + " Owned") == 1)
				owned++;
		}
		return owned;
	}
	
	// A painting picked up in a run: owned from now on; a collection complete is marked as done once.
	// Tells whether the painting is new.
	public static bool AddPainting (string collection, int painting)
	{
		string key = "Collection " + collection + " " + painting + " Owned";
		bool isNew = PlayerPrefs.GetInt (key) != 1;
		PlayerPrefs.SetInt (key, 1);
		// collection must match an entry of collectionNames exactly, e.g. "Vangogh". Otherwise
		// IndexOf gives -1 and GetPaintNum indexes out of range after the painting is already
		// saved.
		if (GetPaintNum (System.Array.IndexOf (collectionNames, collection)) == 4)
			PlayerPrefs.SetInt ("Collection " + collection + " Once", 1);
		return isNew;
	}
}
