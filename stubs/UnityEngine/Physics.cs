// Engine stand-in (stands in for Unity 4's physics): Rigidbody velocity with gravity, box, capsule and
// sphere colliders taken as world-aligned boxes, and the contacts between them, so that OnTriggerEnter/Exit
// and OnCollisionEnter/Exit come when bodies meet. A moving body is pushed out of a solid collider along
// the shallowest axis and loses its speed into it, which is how a runner stands on a road.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's physics with one Simulate step. The step first integrates each
	/// non-kinematic Rigidbody's velocity under pending forces, gravity and drag, and moves the
	/// body. It then tests every collider on a body against every other collider as world-aligned
	/// boxes, and pushes solid overlaps apart along the shallowest axis. The pairs found are
	/// compared with the last step's pairs. New pairs get Enter messages and ended pairs get Exit
	/// messages, which go to the collider's object and to its body's object.
	/// </summary>
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>
		/// Simulate never applies angularVelocity, angularDrag or freezeRotation, so bodies never
		/// spin, unlike in Unity.
		/// </summary>
		public Vector3 angularVelocity;
		public float mass = 1f;
		public float drag;
		public float angularDrag = 0.05f;
		public bool useGravity = true;
		public bool isKinematic;
		/// <summary>
		/// Simulate never reads detectCollisions, so setting it to false still lets the body
		/// collide, unlike in Unity.
		/// </summary>
		public bool detectCollisions = true;
		public bool freezeRotation;
		public RigidbodyConstraints constraints;
		internal Vector3 pendingAcceleration;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }

		public void AddForce(Vector3 force, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Force: pendingAcceleration += force / mass; break;
				case ForceMode.Acceleration: pendingAcceleration += force; break;
				case ForceMode.Impulse: velocity += force / mass; break;
				default: velocity += force; break;
			}
		}

		public void MovePosition(Vector3 p) { transform.position = p; }
		/// <summary>
		/// Sleep only zeroes velocity and WakeUp does nothing, so gravity acts again on the next
		/// step; in Unity a sleeping body stays still until it is woken.
		/// </summary>
		public void Sleep() { velocity = Vector3.zero; }
		public void WakeUp() { }
	}

	public class Collider : Component
	{
		internal bool enabledFlag = true;
		public bool isTrigger;

		public bool enabled { get { return enabledFlag; } set { enabledFlag = value; } }

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
					if (rb != null) return rb;
				}
				return null;
			}
		}

		/// <summary>Half extents in local space, before scale.</summary>
		internal virtual Vector3 LocalHalfSize { get { return Vector3.zero; } }
		internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }

		/// <summary>The world-aligned box around the collider.</summary>
		public Bounds bounds
		{
			get
			{
				Matrix4x4 m = transform.localToWorldMatrix;
				Vector3 c = LocalCenter, h = LocalHalfSize;
				Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = -min;
				for (int i = 0; i < 8; i++)
				{
					Vector3 corner = c + new Vector3((i & 1) == 0 ? -h.x : h.x, (i & 2) == 0 ? -h.y : h.y, (i & 4) == 0 ? -h.z : h.z);
					Vector3 w = m.MultiplyPoint3x4(corner);
					min = Vector3.Min(min, w);
					max = Vector3.Max(max, w);
				}
				var b = new Bounds();
				b.SetMinMax(min, max);
				return b;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override Vector3 LocalHalfSize { get { return size * 0.5f; } }
		internal override Vector3 LocalCenter { get { return center; } }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override Vector3 LocalHalfSize { get { return new Vector3(radius, radius, radius); } }
		internal override Vector3 LocalCenter { get { return center; } }
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2f;
		/// <summary>0, 1 or 2 for the X, Y or Z axis.</summary>
		public int direction = 1;

		internal override Vector3 LocalCenter { get { return center; } }

		internal override Vector3 LocalHalfSize
		{
			get
			{
				float along = Math.Max(height * 0.5f, radius);
				return new Vector3(direction == 0 ? along : radius, direction == 1 ? along : radius, direction == 2 ? along : radius);
			}
		}
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public Collider thisCollider { get; internal set; }
		public Collider otherCollider { get; internal set; }
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
		public GameObject gameObject { get { return collider == null ? null : collider.gameObject; } }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Vector3 relativeVelocity { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		const float Skin = 0.01f;

		/// <summary>Pairs in contact after the last step, and whether they touch as triggers.</summary>
		static readonly Dictionary<KeyValuePair<Collider, Collider>, bool> contacts = new Dictionary<KeyValuePair<Collider, Collider>, bool>();

		internal static void Reset()
		{
			gravity = new Vector3(0f, -9.81f, 0f);
			contacts.Clear();
		}

		static bool Live(Collider c)
		{
			return c != null && c.enabledFlag && c.gameObject.activeInHierarchy;
		}

		static bool Frozen(RigidbodyConstraints c, RigidbodyConstraints axis) { return (c & axis) != 0; }

		internal static void Simulate(float dt)
		{
			var all = new List<Collider>();
			var bodies = new List<Rigidbody>();
			foreach (GameObject go in PlayerLoop.SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					Collider col = c as Collider;
					if (col != null && col.enabledFlag) all.Add(col);
					Rigidbody rb = c as Rigidbody;
					if (rb != null) bodies.Add(rb);
				}
			}

			foreach (Rigidbody rb in bodies)
			{
				if (rb.isKinematic) { rb.pendingAcceleration = Vector3.zero; continue; }
				Vector3 v = rb.velocity + rb.pendingAcceleration * dt;
				if (rb.useGravity) v += gravity * dt;
				if (rb.drag > 0f) v *= Math.Max(0f, 1f - rb.drag * dt);
				rb.pendingAcceleration = Vector3.zero;
				if (Frozen(rb.constraints, RigidbodyConstraints.FreezePositionX)) v.x = 0f;
				if (Frozen(rb.constraints, RigidbodyConstraints.FreezePositionY)) v.y = 0f;
				if (Frozen(rb.constraints, RigidbodyConstraints.FreezePositionZ)) v.z = 0f;
				rb.velocity = v;
				rb.transform.position += v * dt;
			}

			var now = new Dictionary<KeyValuePair<Collider, Collider>, bool>();
			var attached = all.ToDictionary(c => c, c => c.attachedRigidbody);
			foreach (Collider m in all.Where(c => attached[c] != null).ToArray())
			{
				foreach (Collider o in all)
				{
					Collider a = m.GetInstanceID() < o.GetInstanceID() ? m : o, b = a == m ? o : m;
					Rigidbody ra = attached[a], rbB = attached[b];
					if (a == b || ra == rbB) continue;
					var key = new KeyValuePair<Collider, Collider>(a, b);
					if (now.ContainsKey(key) || !Live(a) || !Live(b)) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					if (!Overlap(a.bounds, b.bounds, trigger ? 0f : Skin)) continue;
					now[key] = trigger;
					if (!trigger) Separate(a, ra, b, rbB);
				}
			}

			// Only Enter and Exit messages are sent; unlike Unity, no OnTriggerStay or
			// OnCollisionStay is sent while a pair stays in contact.
			foreach (var kv in now)
			{
				if (contacts.ContainsKey(kv.Key)) continue;
				Notify(kv.Key.Key, kv.Key.Value, kv.Value, true);
			}
			foreach (var kv in contacts)
			{
				if (now.ContainsKey(kv.Key)) continue;
				Collider a = kv.Key.Key, b = kv.Key.Value;
				if (!Live(a) || !Live(b)) continue;
				Notify(a, b, kv.Value, false);
			}
			contacts.Clear();
			foreach (var kv in now) contacts[kv.Key] = kv.Value;
		}

		static bool Overlap(Bounds a, Bounds b, float skin)
		{
			Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
			return amin.x <= bmax.x + skin && amax.x + skin >= bmin.x
				&& amin.y <= bmax.y + skin && amax.y + skin >= bmin.y
				&& amin.z <= bmax.z + skin && amax.z + skin >= bmin.z;
		}

		/// <summary>Pushes the moving body out of the other along the axis of least penetration.</summary>
		static void Separate(Collider a, Rigidbody ra, Collider b, Rigidbody rb)
		{
			bool aMoves = ra != null && !ra.isKinematic, bMoves = rb != null && !rb.isKinematic;
			if (!aMoves && !bMoves) return;
			if (!aMoves) { Separate(b, rb, a, ra); return; }
			Bounds ba = a.bounds, bb = b.bounds;
			Vector3 push = Vector3.zero;
			float best = float.MaxValue;
			for (int axis = 0; axis < 3; axis++)
			{
				float up = bb.max[axis] - ba.min[axis];
				float down = ba.max[axis] - bb.min[axis];
				if (up <= 0f || down <= 0f) return;
				if (up < best) { best = up; push = Vector3.zero; push[axis] = up; }
				if (down < best) { best = down; push = Vector3.zero; push[axis] = -down; }
			}
			if (bMoves) push *= 0.5f;
			ra.transform.position += push;
			Vector3 v = ra.velocity;
			for (int axis = 0; axis < 3; axis++)
			{
				if (push[axis] != 0f && Math.Sign(v[axis]) == -Math.Sign(push[axis])) v[axis] = 0f;
			}
			ra.velocity = v;
			if (bMoves) rb.transform.position -= push;
		}

		static void Notify(Collider a, Collider b, bool trigger, bool enter)
		{
			if (trigger)
			{
				string msg = enter ? "OnTriggerEnter" : "OnTriggerExit";
				Send(a, msg, b);
				Send(b, msg, a);
			}
			else
			{
				string msg = enter ? "OnCollisionEnter" : "OnCollisionExit";
				Send(a, msg, MakeCollision(a, b));
				Send(b, msg, MakeCollision(b, a));
			}
		}

		static Collision MakeCollision(Collider self, Collider other)
		{
			Rigidbody rs = self.attachedRigidbody, ro = other.attachedRigidbody;
			Vector3 rel = (ro == null ? Vector3.zero : ro.velocity) - (rs == null ? Vector3.zero : rs.velocity);
			// The contact point is the other collider's box centre, not the real touching point
			// that Unity reports.
			Vector3 point = other.bounds.center;
			var cp = new ContactPoint { point = point, normal = (self.bounds.center - point).normalized, thisCollider = self, otherCollider = other };
			return new Collision { collider = other, relativeVelocity = rel, contacts = new[] { cp } };
		}

		/// <summary>A contact message goes to the collider's object and, when different, its body's object.</summary>
		static void Send(Collider self, string message, object arg)
		{
			if (!Live(self)) return;
			self.gameObject.SendMessage(message, arg);
			Rigidbody rb = self.attachedRigidbody;
			if (rb != null && rb.gameObject != self.gameObject && rb.gameObject.activeInHierarchy) rb.gameObject.SendMessage(message, arg);
		}
	}
}
