// Stand-in for Unity 4's built-in components that the game uses: AudioSource and AudioClip (no
// sound: what plays is recorded), Animation (what plays is recorded; clips move nothing), Camera
// (Camera.main, orthographic ScreenPointToRay), Renderer, ParticleSystem (alive for its duration
// after it plays), GUI, GUIStyle and Texture2D. Unity is the host and is not rebuilt.
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
	// A stand-in component that acts when its object becomes active.
	internal interface IActivated { void Activated(); }

	public class AudioClip : Object
	{
		public float length = 1;
		public AudioClip() { }
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		[NonCopied] bool playing;
		[NonCopied] float startedAt;

		public bool isPlaying
		{
			get { return playing && (loop || clip == null || Time.realtimeSinceStartup - startedAt < clip.length); }
		}

		public void Play()
		{
			playing = true;
			startedAt = Time.realtimeSinceStartup;
			Recorder.Sound(this, clip);
		}

		public void Stop() { playing = false; }

		public void PlayOneShot(AudioClip c) { Recorder.Sound(this, c); }
	}

	public class Animation : Behaviour
	{
		public bool playAutomatically = true;

		public bool Play() { return Play("default"); }

		public bool Play(string animation)
		{
			Recorder.Animation(this, animation);
			return true;
		}

		// Clips move nothing here, so there is nothing to stop.
		public void Stop() { }
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor = Color.black;
		public float orthographicSize = 1;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.AllObjects())
				{
					if (!go.activeInHierarchy || go.tag != "MainCamera") continue;
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		public static Camera mainCamera { get { return main; } }

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		// What the camera shows, in world units: twice orthographicSize, against the scale of the
		// hierarchy it sits in (NGUI's root scales its camera's view to the UI's pixels).
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 scale = transform.lossyScale;
			float height = 2 * orthographicSize / (scale.y == 0 ? 1 : scale.y);
			float width = height * aspect;
			Vector3 p = transform.position;
			var origin = new Vector3(p.x + (position.x / Screen.width - 0.5f) * width, p.y + (position.y / Screen.height - 0.5f) * height, p.z);
			return new Ray(origin, Vector3.forward);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;

		// Seen by a camera: enabled on an active object.
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MeshRenderer : Renderer { }

	public class ParticleSystem : Component, IActivated
	{
		public float duration = 1;
		public bool playOnAwake = true;
		[NonCopied] bool playing;
		[NonCopied] float startedAt;

		public void Play()
		{
			playing = true;
			startedAt = Time.time;
		}

		public bool IsAlive() { return playing && Time.time - startedAt < duration; }

		void IActivated.Activated() { if (playOnAwake) Play(); }
	}

	public class Texture : Object { public int width, height; }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		// Nothing renders here.
		public static void Label(Rect position, string text) { }
	}
}

namespace UnityStandIn
{
	using UnityEngine;

	// What played since the host last looked: sounds and animations, with the object that played them.
	public static class Recorder
	{
		static readonly List<string> events = new List<string>();

		internal static void Sound(Component source, AudioClip clip)
		{
			if (clip == null) return;
			events.Add("sound " + clip.name + (source != null ? " on " + source.transform.Path() : ""));
		}

		public static void Sound(AudioClip clip) { Sound(null, clip); }

		internal static void Animation(Component source, string clip) { events.Add("animation " + clip + " on " + source.transform.Path()); }

		public static List<string> Take()
		{
			var list = new List<string>(events);
			events.Clear();
			return list;
		}
	}
}
