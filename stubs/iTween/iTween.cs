// Stand-in for iTween, the tweening library the game calls: MoveTo (an object's x and y in the
// world) and ValueTo (a number or a Vector3 from "from" to "to", handed to "onupdate" each frame),
// over "time" seconds or at "speed" units a second, after "delay", with an ease, then "oncomplete";
// callbacks are sent with SendMessage to their targets. Stop, StopByName, Pause, Resume, Count, Init.
// Each tween is a component on the object it moves, and runs frame by frame on the game's time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
		easeInQuart, easeOutQuart, easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint,
		easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo,
		easeInCirc, easeOutCirc, easeInOutCirc, linear, spring, easeInBounce, easeOutBounce,
		easeInOutBounce, easeInBack, easeOutBack, easeInOutBack, easeInElastic, easeOutElastic,
		easeInOutElastic, punch
	}

	public string tweenName = "";
	public string type = "";
	Hashtable args;
	EaseType ease = EaseType.easeOutExpo;
	float delay, duration, elapsed;
	bool paused;
	float from, to;
	// A move's positions, or the ends of a ValueTo of Vector3s.
	Vector3 fromV, toV;
	bool vector;

	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void Init(GameObject target) { }

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }

	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "value", args); }

	static void Launch(GameObject target, string type, Hashtable args)
	{
		// A new move replaces the moves running on the same object; values run side by side.
		if (type != "value")
			foreach (iTween t in target.GetComponents(typeof(iTween)))
				if (t.type == type) t.Finish();
		iTween tween = target.AddComponent<iTween>();
		tween.type = type;
		tween.Setup(args);
	}

	static float Number(object o) { return Convert.ToSingle(o, System.Globalization.CultureInfo.InvariantCulture); }

	void Setup(Hashtable a)
	{
		args = a;
		tweenName = a.Contains("name") ? (string)a["name"] : "";
		delay = a.Contains("delay") ? Number(a["delay"]) : 0;
		if (a.Contains("easetype"))
		{
			object e = a["easetype"];
			ease = e is EaseType ? (EaseType)e : (EaseType)Enum.Parse(typeof(EaseType), e.ToString(), true);
		}
		float distance;
		vector = type != "value" || a["from"] is Vector3;
		if (type != "value")
		{
			fromV = toV = transform.position;
			if (a.Contains("x")) toV.x = Number(a["x"]);
			if (a.Contains("y")) toV.y = Number(a["y"]);
		}
		else if (vector)
		{
			fromV = (Vector3)a["from"];
			toV = (Vector3)a["to"];
		}
		else
		{
			from = Number(a["from"]);
			to = Number(a["to"]);
		}
		distance = vector ? (toV - fromV).magnitude : Math.Abs(to - from);
		if (a.Contains("speed")) duration = distance / Number(a["speed"]);
		else duration = a.Contains("time") ? Number(a["time"]) : 1;
	}

	void Update()
	{
		if (paused || args == null) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		float t = duration <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / duration);
		float k = Ease(ease, t);
		if (type != "value")
		{
			transform.position = fromV + (toV - fromV) * k;
			Callback("onupdate", null);
		}
		else Callback("onupdate", vector ? (object)(fromV + (toV - fromV) * k) : from + (to - from) * k);
		if (t >= 1)
		{
			Finish();
			Callback("oncomplete", null);
		}
	}

	// Sends a callback to its target ("...target", else this object).
	void Callback(string key, object value)
	{
		if (!args.Contains(key)) return;
		string method = args[key] as string;
		if (string.IsNullOrEmpty(method)) return;
		GameObject target = args.Contains(key + "target") ? (GameObject)args[key + "target"] : gameObject;
		if (target != null) target.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
	}

	void Finish()
	{
		paused = true;
		enabled = false;
		Destroy(this);
	}

	static float Ease(EaseType e, float t)
	{
		switch (e)
		{
			case EaseType.linear: return t;
			case EaseType.easeInQuad: return t * t;
			case EaseType.easeOutQuad: return t * (2 - t);
			case EaseType.easeInOutQuad: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
			case EaseType.easeInCubic: return t * t * t;
			case EaseType.easeOutCubic: return 1 - (1 - t) * (1 - t) * (1 - t);
			case EaseType.easeInOutCubic: return t < 0.5f ? 4 * t * t * t : 1 - 4 * (1 - t) * (1 - t) * (1 - t);
			case EaseType.easeInExpo: return t <= 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1));
			case EaseType.easeOutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
			case EaseType.easeInSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
			case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			default: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
		}
	}

	static iTween[] All()
	{
		var list = new System.Collections.Generic.List<iTween>();
		foreach (GameObject go in UnityStandIn.Engine.AllObjects())
			foreach (Component c in go.GetComponents(typeof(iTween))) list.Add((iTween)c);
		return list.ToArray();
	}

	public static void Stop() { foreach (iTween t in All()) t.Finish(); }

	public static void Stop(GameObject target) { foreach (iTween t in target.GetComponents(typeof(iTween))) t.Finish(); }

	public static void StopByName(string name) { foreach (iTween t in All()) if (t.tweenName == name) t.Finish(); }

	public static void Pause(GameObject target) { foreach (iTween t in target.GetComponents(typeof(iTween))) t.paused = true; }

	public static void Resume(GameObject target) { foreach (iTween t in target.GetComponents(typeof(iTween))) if (t.enabled) t.paused = false; }

	public static int Count(GameObject target)
	{
		int n = 0;
		foreach (iTween t in target.GetComponents(typeof(iTween))) if (t.enabled) n++;
		return n;
	}
}
