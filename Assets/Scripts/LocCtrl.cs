using UnityEngine;

// The live message table loader of the running scene: the scene's own LocalizationDBLoader if it has
// one, else one made once and kept across scenes.
public static class LocCtrl
{
	private static LocalizationDBLoader loader;

	public static LocalizationDBLoader i
	{
		get
		{
			// Unity's == treats a destroyed loader as null, so a loader lost with its scene is
			// looked up again.
			if (loader == null)
				loader = (LocalizationDBLoader)Object.FindObjectOfType(typeof(LocalizationDBLoader));
			if (loader == null)
			{
				GameObject go = new GameObject("LocCtrl");
				Object.DontDestroyOnLoad(go);
				loader = go.AddComponent<LocalizationDBLoader>();
			}
			return loader;
		}
	}
}
