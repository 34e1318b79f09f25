// Stand-in for ex2D 1.x, the 2D sprite kit of the run: exPlane (width and height), exSprite with its
// exAtlas (sprites found by name, SetSprite), exSpriteAnimation playing the exSpriteAnimClips it holds
// by name (Play, Stop, Pause, Resume, SetFrame, GetAnimation with its speed) over the game's time, and
// sending a clip's events (a method of the object, by name) when their time comes. Nothing is drawn:
// what plays is recorded for the host.
using System.Collections.Generic;
using UnityEngine;
using UnityStandIn;

namespace ex2D
{
	// The namespace three scripts import and use nothing of; the kit's classes are global, as in ex2D 1.x.
	static class Namespace { }
}

public class exPlane : MonoBehaviour
{
	public float width;
	public float height;
}

public class exSpriteBase : exPlane { }

public class exAtlas : Object
{
	public class Element
	{
		public string name;
		public float width, height;
	}

	public Element[] elements = new Element[0];

	public int GetIndexByName(string name)
	{
		for (int i = 0; i < elements.Length; i++)
			if (elements[i].name == name) return i;
		return -1;
	}
}

public class exSprite : exSpriteBase
{
	public exAtlas atlas;
	public int index = -1;

	// The sprite's name, or "" when it shows none.
	public string spriteName { get { return atlas != null && index >= 0 && index < atlas.elements.Length ? atlas.elements[index].name : ""; } }

	public void SetSprite(exAtlas atlas, int index, bool useTextureSize)
	{
		this.atlas = atlas;
		this.index = index;
		if (useTextureSize && index >= 0 && index < atlas.elements.Length)
		{
			width = atlas.elements[index].width;
			height = atlas.elements[index].height;
		}
	}
}

public class exSpriteAnimClip : Object
{
	public class EventInfo
	{
		public float time;
		public string methodName;
	}

	public List<EventInfo> eventInfos = new List<EventInfo>();
	public exSpriteAnimClip() { }
	public exSpriteAnimClip(string name) { this.name = name; }
}

public class exSpriteAnimState
{
	public string name;
	public exSpriteAnimClip clip;
	public float speed = 1;
	public int frame;
	public float time;
}

public class exSpriteAnimation : MonoBehaviour
{
	public List<exSpriteAnimClip> animations = new List<exSpriteAnimClip>();
	[NonCopied] Dictionary<string, exSpriteAnimState> states;
	[NonCopied] exSpriteAnimState current;
	[NonCopied] bool playing, paused;

	exSpriteAnimState State(string name)
	{
		if (states == null) states = new Dictionary<string, exSpriteAnimState>();
		exSpriteAnimState s;
		if (states.TryGetValue(name, out s)) return s;
		exSpriteAnimClip clip = animations.Find(c => c != null && c.name == name);
		if (clip == null) return null;
		return states[name] = new exSpriteAnimState { name = name, clip = clip };
	}

	// The clip that shows now (playing, paused or stopped on a frame), or null.
	public string Current { get { return current != null ? current.name : null; } }
	public bool isPlaying { get { return playing && !paused; } }

	public exSpriteAnimState GetAnimation(string name) { return State(name); }

	public void Play(string name)
	{
		exSpriteAnimState s = State(name);
		if (s == null) return;
		current = s;
		s.frame = 0;
		s.time = 0;
		playing = true;
		paused = false;
		Recorder.Animation(this, name);
	}

	public void Stop()
	{
		playing = false;
		paused = false;
		if (current != null) current.frame = 0;
	}

	void Update()
	{
		if (!playing || paused) return;
		exSpriteAnimState s = current;
		float before = s.time;
		s.time += Time.deltaTime * s.speed;
		foreach (exSpriteAnimClip.EventInfo e in s.clip.eventInfos.ToArray())
			if (e.time > before && e.time <= s.time && current == s && playing) SendMessage(e.methodName, SendMessageOptions.DontRequireReceiver);
	}

	public void Pause() { if (playing) paused = true; }
	public void Resume() { paused = false; }

	public void SetFrame(string name, int frame)
	{
		exSpriteAnimState s = State(name);
		if (s == null) return;
		current = s;
		s.frame = frame;
		playing = false;
	}
}
