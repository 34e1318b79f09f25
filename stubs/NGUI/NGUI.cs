// Stand-in for NGUI 2.x, the UI kit the game's menus are made with: widgets (UIWidget, UILabel,
// UISprite), atlases and fonts, UICheckbox, UISlider, UIRoot, the tweens (TweenScale, TweenAlpha,
// TweenPosition) that change their value over the given seconds frame by frame and then send
// callWhenFinished to eventReceiver, and NGUITools.PlaySound (recorded: no sound here). Nothing
// is drawn: the host prints the widgets.
using UnityEngine;
using UnityStandIn;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int depth;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UILabel : UIWidget
{
	public enum Effect { None = 0, Shadow = 1, Outline = 2 }

	public string text = "";
	public UIFont font;
	public Effect effectStyle;
	public Color effectColor = Color.black;
	public Vector2 effectDistance = new Vector2(1, 1);
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName = "";
}

public class UIAtlas : MonoBehaviour { }

public class UIFont : MonoBehaviour { }

public class UICheckbox : MonoBehaviour
{
	public bool isChecked;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";

	// A tap toggles the box and tells the receiver, as NGUI's checkbox does.
	void OnClick()
	{
		isChecked = !isChecked;
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, isChecked, SendMessageOptions.DontRequireReceiver);
	}
}

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1;
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1;
	public GameObject eventReceiver;
	public string callWhenFinished;
	public bool ignoreTimeScale = true;
	float factor;

	protected abstract void Sample(float t);

	// Restarts the tween towards its target, as each Begin does.
	protected void Restart(float seconds)
	{
		duration = seconds;
		factor = 0;
		eventReceiver = null;
		callWhenFinished = null;
		if (seconds <= 0)
		{
			Sample(1);
			enabled = false;
			return;
		}
		enabled = true;
	}

	void Update()
	{
		float step = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		factor += duration > 0 ? step / duration : 1;
		if (factor < 1)
		{
			Sample(factor);
			return;
		}
		factor = 1;
		Sample(1);
		enabled = false;
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
	}

	protected static T Get<T>(GameObject go) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null)
		{
			comp = go.AddComponent<T>();
			comp.enabled = false;
		}
		return comp;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float t) { transform.localScale = from + (to - from) * t; }

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = Get<TweenScale>(go);
		comp.from = go.transform.localScale;
		comp.to = scale;
		comp.Restart(duration);
		return comp;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float t) { transform.localPosition = from + (to - from) * t; }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = Get<TweenPosition>(go);
		comp.from = go.transform.localPosition;
		comp.to = pos;
		comp.Restart(duration);
		return comp;
	}
}

public class TweenAlpha : UITweener
{
	public float from, to;

	// The widget on the object, or else every widget below it.
	UIWidget[] Widgets()
	{
		UIWidget own = GetComponent<UIWidget>();
		return own != null ? new[] { own } : GetComponentsInChildren<UIWidget>();
	}

	protected override void Sample(float t)
	{
		foreach (UIWidget w in Widgets()) w.alpha = from + (to - from) * t;
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Get<TweenAlpha>(go);
		UIWidget[] ws = comp.Widgets();
		comp.from = ws.Length > 0 ? ws[0].alpha : 1;
		comp.to = alpha;
		comp.Restart(duration);
		return comp;
	}
}

public static class NGUITools
{
	public static AudioSource PlaySound(AudioClip clip) { return PlaySound(clip, 1, 1); }

	public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
	{
		if (clip != null && volume > 0.01f) Recorder.Sound(clip);
		return null;
	}
}
