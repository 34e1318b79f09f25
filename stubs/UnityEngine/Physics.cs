// Stand-in for Unity 4's colliders and physics queries: Collider, BoxCollider (world bounds from the
// position and scale), Rigidbody, OnTriggerEnter/Stay/Exit sent each frame between overlapping
// enabled colliders of active objects when one of the two has a Rigidbody (as Unity requires), and
// Physics.Raycast against box bounds. A plain stand-in: no forces, no physics engine.
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		internal bool Live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }

		internal Rigidbody Body
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody r = t.gameObject.GetComponent<Rigidbody>();
					if (r != null) return r;
				}
				return null;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		/// <summary>
		/// Rotation is ignored: the box is scaled by lossyScale but not turned, while Unity's
		/// bounds are the world-axis box around the rotated collider.
		/// </summary>
		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				Vector3 world = Vector3.Scale(size, s);
				world = new Vector3(Mathf.Abs(world.x), Mathf.Abs(world.y), Mathf.Abs(world.z));
				return new Bounds(transform.position + Vector3.Scale(center, s), world);
			}
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;

		// Nothing moves a body here: it is asleep already.
		public void Sleep() { }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public static class Physics
	{
		static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

		static List<Collider> LiveColliders()
		{
			var list = new List<Collider>();
			foreach (GameObject go in Engine.AllObjects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.ComponentList)
				{
					var col = c as Collider;
					if (col != null && col.enabled && !col.destroyed) list.Add(col);
				}
			}
			return list;
		}

		// Sends the trigger messages of this frame.
		internal static void Step()
		{
			List<Collider> all = LiveColliders();
			var bodies = all.FindAll(c => c.Body != null);
			var now = new HashSet<KeyValuePair<Collider, Collider>>();
			foreach (Collider a in bodies)
			{
				Bounds ab = a.bounds;
				foreach (Collider b in all)
				{
					if (a == b || a.Body == b.Body || (!a.isTrigger && !b.isTrigger)) continue;
					var pair = a.GetInstanceID() < b.GetInstanceID() ? new KeyValuePair<Collider, Collider>(a, b) : new KeyValuePair<Collider, Collider>(b, a);
					if (now.Contains(pair) || !ab.Intersects(b.bounds)) continue;
					now.Add(pair);
				}
			}
			foreach (var pair in now)
			{
				string message = touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter";
				Send(pair.Key, pair.Value, message);
			}
			foreach (var pair in touching)
				if (!now.Contains(pair) && pair.Key.Live && pair.Value.Live) Send(pair.Key, pair.Value, "OnTriggerExit");
			touching = now;
		}

		static void Send(Collider a, Collider b, string message)
		{
			if (a.Live && b.Live) a.gameObject.SendMessage(message, b, SendMessageOptions.DontRequireReceiver);
			if (a.Live && b.Live) b.gameObject.SendMessage(message, a, SendMessageOptions.DontRequireReceiver);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			return Raycast(ray.origin, ray.direction, out hit, distance);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = float.MaxValue;
			// Every live collider is tested whatever its layer, while Unity's default layer mask
			// leaves out the Ignore Raycast layer.
			foreach (Collider c in LiveColliders())
			{
				float t;
				if (!Enter(c.bounds, origin, d, out t) || t > distance || t >= best) continue;
				best = t;
				hit.collider = c;
				hit.distance = t;
			}
			return hit.collider != null;
		}

		// Where a ray enters a box; a box that holds the origin is not hit, as in Unity.
		static bool Enter(Bounds b, Vector3 o, Vector3 d, out float t)
		{
			float near = float.MinValue, far = float.MaxValue;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z };
			float[] mins = { b.min.x, b.min.y, b.min.z }, maxs = { b.max.x, b.max.y, b.max.z };
			for (int i = 0; i < 3; i++)
			{
				if (System.Math.Abs(ds[i]) < 1e-6f)
				{
					if (os[i] < mins[i] || os[i] > maxs[i]) { t = 0; return false; }
					continue;
				}
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				if (t1 > t2) { float x = t1; t1 = t2; t2 = x; }
				if (t1 > near) near = t1;
				if (t2 < far) far = t2;
			}
			t = near;
			return near <= far && near >= 0;
		}
	}
}
