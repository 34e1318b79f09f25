// Stand-in for OrientationControl of the TF3 DialogueBox plugin (Unity GUI fitted to the screen),
// which can't be had: GUI laid out for a 480x320 screen is scaled to the screen, a rect given from the
// bottom-right corner is placed there, and images load blank, since no art ships here.
using UnityEngine;

public class OrientationControl : MonoBehaviour
{
	const float BaseWidth = 480, BaseHeight = 320;
	static OrientationControl s_Instance;

	public static OrientationControl instance
	{
		get
		{
			if (s_Instance == null) s_Instance = new GameObject("OrientationControl").AddComponent<OrientationControl>();
			return s_Instance;
		}
	}

	public Matrix4x4 guiMatrix
	{
		get
		{
			Matrix4x4 m = Matrix4x4.identity;
			m.m00 = Screen.width / BaseWidth;
			m.m11 = Screen.height / BaseHeight;
			return m;
		}
	}

	public Rect ScaleRectBottomRight(Rect r) { return new Rect(BaseWidth + r.x, BaseHeight + r.y, r.width, r.height); }

	public Texture2D LoadTexture2D(string path, bool force3x = false) { return new Texture2D(1, 1); }
}
