using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Player
{
	// Helpers to lay out a scene's objects, as the editor would: art and sounds are blank placeholders.
	public static class Build
	{
		static readonly Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();

		public static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
		{
			var go = new GameObject(name);
			if (parent != null) go.transform.parent = parent.transform;
			if (tag != null) go.tag = tag;
			go.SetActive(active);
			return go;
		}

		public static GameObject At(this GameObject go, float x, float y, float z = 0)
		{
			go.transform.localPosition = new Vector3(x, y, z);
			return go;
		}

		public static GameObject Scaled(this GameObject go, float x, float y, float z = 1)
		{
			go.transform.localScale = new Vector3(x, y, z);
			return go;
		}

		public static T Add<T>(this GameObject go) where T : Component { return go.AddComponent<T>(); }

		public static UILabel Label(string name, GameObject parent, string text = "")
		{
			GameObject go = Obj(name, parent).Scaled(30, 30);
			UILabel label = go.Add<UILabel>();
			label.text = text;
			return label;
		}

		public static UISprite Sprite(string name, GameObject parent, string sprite)
		{
			UISprite s = Obj(name, parent).Add<UISprite>();
			s.spriteName = sprite;
			return s;
		}

		// A tappable widget: a sprite with a collider.
		public static GameObject Button(string name, GameObject parent, string sprite = null)
		{
			GameObject go = Obj(name, parent).Scaled(200, 80);
			go.Add<UISprite>().spriteName = sprite ?? name;
			go.Add<BoxCollider>();
			return go;
		}

		// A label at a place.
		public static UILabel Text(string name, GameObject parent, float x, float y)
		{
			UILabel l = Label(name, parent);
			l.gameObject.At(x, y);
			return l;
		}

		// A button with its label, its sprite named after it.
		public static GameObject Key(string name, GameObject parent, float x, float y, out UILabel label)
		{
			GameObject b = Button(name, parent, "Button-" + name).At(x, y);
			label = Label("Label", b);
			return b;
		}

		// A button's script: the button it shrinks when tapped, and its click.
		public static T Tapped<T>(GameObject button) where T : MonoBehaviour
		{
			T t = button.Add<T>();
			typeof(T).GetField("obj").SetValue(t, button);
			FieldInfo sound = typeof(T).GetField("audioClip");
			if (sound != null) sound.SetValue(t, Clip("click"));
			return t;
		}

		// A blank placeholder sound, one per name.
		public static AudioClip Clip(string name)
		{
			AudioClip c;
			if (!clips.TryGetValue(name, out c)) clips[name] = c = new AudioClip(name);
			return c;
		}

		// NGUI's root with its camera: widgets go under the returned camera object.
		public static GameObject UIRoot(string name = "UI Root")
		{
			GameObject root = Obj(name).Scaled(2f / 640, 2f / 640, 2f / 640);
			root.Add<UIRoot>().manualHeight = 640;
			GameObject cam = Obj("Camera", root);
			cam.Add<Camera>();
			return cam;
		}
	}
}
