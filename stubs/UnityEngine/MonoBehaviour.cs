// Stand-in for Unity 4's Behaviour and MonoBehaviour: enabled (sending OnEnable/OnDisable),
// coroutines (an IEnumerator or a method name, with WaitForSeconds and nested coroutines) and
// print. Unity's messages (Awake, Start, Update...) are found by name at any access
// level, so a script declares them as it likes. Unity is the host and is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
	public class Behaviour : Component
	{
		[NonCopied] bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				Engine.EnabledChanged(this);
			}
		}

		internal void SetEnabledQuiet(bool value) { isEnabled = value; }
	}

	public class MonoBehaviour : Behaviour
	{
		[NonCopied] internal bool awoken, started, isOn;
		[NonCopied] internal readonly List<Coroutine> routines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine) { return Coroutines.Start(this, routine); }

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		// A method that is not a coroutine just runs, as in Unity.
		public Coroutine StartCoroutine(string methodName, object value)
		{
			if (!Messages.Has(GetType(), methodName))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator routine = Messages.Call(this, methodName, value, true) as IEnumerator;
			return routine == null ? null : Coroutines.Start(this, routine);
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in routines.ToArray()) c.Stop();
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingFor;
		internal float resumeAt;
		internal int steppedFrame = -1;
		internal bool done;

		internal void Stop()
		{
			done = true;
			owner.routines.Remove(this);
		}
	}

	static class Coroutines
	{
		public static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner };
			c.stack.Push(routine);
			owner.routines.Add(c);
			Engine.Routine(owner);
			Step(c);
			return c;
		}

		// Runs the coroutine to its next yield; what it yields says when it goes on.
		public static void Step(Coroutine c)
		{
			c.steppedFrame = Engine.FrameCount;
			while (!c.done)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					c.Stop();
					Debug.LogException(e);
					return;
				}
				if (!more)
				{
					c.stack.Pop();
					if (c.stack.Count == 0) { c.Stop(); return; }
					continue;
				}
				object y = top.Current;
				var nested = y as IEnumerator;
				if (nested != null) { c.stack.Push(nested); continue; }
				c.waitingFor = y;
				var wait = y as WaitForSeconds;
				if (wait != null) c.resumeAt = Time.time + wait.seconds;
				return;
			}
		}

		public static bool Ready(Coroutine c)
		{
			if (c.waitingFor is WaitForSeconds) return Time.time >= c.resumeAt;
			var other = c.waitingFor as Coroutine;
			if (other != null) return other.done;
			return true;
		}
	}
}
