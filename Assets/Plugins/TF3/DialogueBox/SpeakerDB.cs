/*
 * Keeps speaker portraits in parallel arrays that share one speaker id index, reached through a
 * scene-wide singleton that is looked up once and cached. Start loads each entry flagged for
 * auto-load, and GetSpeakerImg loads any other entry on first request; both load through
 * OrientationControl.
 */
using UnityEngine;

public class SpeakerDB : MonoBehaviour {
	public Texture2D[] speakerImg = new Texture2D[0];
	public string[] speakerImgPath = new string[0];
	public Vector2[] speakerImgDimensions = new Vector2[0];
	public bool[] autoLoadOnStart = new bool[0];

	private static SpeakerDB s_Instance = null;
	public static SpeakerDB instance {
		get {
			if (s_Instance == null) {
				s_Instance = FindObjectOfType(typeof(SpeakerDB)) as SpeakerDB;
			
				if (s_Instance == null) {
					Debug.Log("Could not locate a SpeakerDB object. You have to have exactly one SpeakerDB in the scene.");
				}
			}

			return s_Instance;
		}
	}

	void OnApplicationQuit () {
		// release reference on exit
		s_Instance = null;
	}

	void Start () {
		bool force3x = false;
		for (int i = 0; i < speakerImgPath.Length; i++) {
			// autoLoadOnStart and speakerImg must be at least as long as speakerImgPath, and
			// entries with an empty path are skipped.
			if ((autoLoadOnStart[i]) && (speakerImgPath[i] != string.Empty)) {
				speakerImg[i] = OrientationControl.instance.LoadTexture2D(speakerImgPath[i], force3x);
			}
		}
	}

	// Load a speaker image from path
	public void LoadSpeakerImg (int id) {
		if (!speakerImg[id]) {
			speakerImg[id] = GetSpeakerImg(id);
		}
	}

	public Texture2D GetSpeakerImg (int id) {
		// Unity treats a destroyed texture as false too, so it is reloaded from its path.
		if (!speakerImg[id]) {
			speakerImg[id] = OrientationControl.instance.LoadTexture2D(speakerImgPath[id]);
		}
		return speakerImg[id];
	}
}
