// Stand-in of the Unity engine (not Unity itself): box colliders around an object's position,
// ray casts against them and the trigger/collision messages of overlapping boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		/// <summary>The one default size (the host sets it): wide in z, so objects at different depths of the board still meet.</summary>
		public static Vector3 DefaultSize = new Vector3(1, 1, 20);
		public Vector3 size = DefaultSize;
		public bool isTrigger;
		public bool enabled = true;
		/// <summary>
		/// Boxes stay aligned to the world axes and ignore rotation and localScale, unlike a Unity
		/// BoxCollider, which turns and scales with its transform.
		/// </summary>
		internal Vector3 Min => transform.position - size / 2;
		internal Vector3 Max => transform.position + size / 2;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform => collider?.transform;
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static void Reset() => touching.Clear();

		static List<Collider> Active() => Engine.Objects.Where(o => o.active && !o.destroyed)
			.SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			var d = direction.normalized;
			float best = float.MaxValue;
			foreach (var c in Active())
			{
				// Slab test; a box around the origin is not hit, as in Unity.
				float near = float.MinValue, far = float.MaxValue;
				Vector3 min = c.Min, max = c.Max;
				bool miss = false;
				for (int axis = 0; axis < 3 && !miss; axis++)
				{
					float o = axis == 0 ? origin.x : axis == 1 ? origin.y : origin.z;
					float v = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
					float lo = axis == 0 ? min.x : axis == 1 ? min.y : min.z;
					float hi = axis == 0 ? max.x : axis == 1 ? max.y : max.z;
					if (Math.Abs(v) < 1e-9f) { miss = o < lo || o > hi; continue; }
					float t1 = (lo - o) / v, t2 = (hi - o) / v;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (miss || near > far || near < 0 || near > maxDistance || near >= best) continue;
				best = near;
				hitInfo = new RaycastHit { collider = c, point = origin + d * near, distance = near };
			}
			return hitInfo.collider != null;
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 a0 = a.Min, a1 = a.Max, b0 = b.Min, b1 = b.Max;
			return a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y && a0.z < b1.z && b0.z < a1.z;
		}

		/// <summary>Sends enter, stay and exit messages for the boxes that overlap this frame.</summary>
		internal static void Step()
		{
			var all = Active();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if (all[i].gameObject != all[j].gameObject && Overlap(all[i], all[j])) now.Add((all[i], all[j]));
			// Solid pairs get only OnCollisionEnter: unlike Unity, no OnCollisionStay or
			// OnCollisionExit is ever sent.
			foreach (var (a, b) in now)
			{
				bool trigger = a.isTrigger || b.isTrigger;
				if (!touching.Contains((a, b)))
				{
					if (trigger) { Send(a, "OnTriggerEnter", b); Send(b, "OnTriggerEnter", a); }
					else { Send(a, "OnCollisionEnter", new Collision { collider = b }); Send(b, "OnCollisionEnter", new Collision { collider = a }); }
				}
				else if (trigger) { Send(a, "OnTriggerStay", b); Send(b, "OnTriggerStay", a); }
			}
			foreach (var (a, b) in touching.Where(p => !now.Contains(p)))
				if ((a.isTrigger || b.isTrigger) && a && b) { Send(a, "OnTriggerExit", b); Send(b, "OnTriggerExit", a); }
			touching = now;
		}

		static void Send(Collider to, string message, object arg)
		{
			if (!to || !to.gameObject) return;
			foreach (var mb in to.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (mb.enabled && !mb.destroyed) Engine.Call(mb, message, arg);
		}
	}
}
