// Stand-in for UnityEngine's physics: colliders are boxes for raycasts and overlap tests; a rigidbody moves by its velocity, falls onto the collider below it, and new contacts send OnCollisionEnter/OnTriggerEnter. Nothing else is simulated.
using System;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public struct RaycastHit
	{
		internal Collider hitCollider;

		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get { return hitCollider; } }
		public Transform transform { get { return (object)hitCollider == null ? null : hitCollider.transform; } }
	}

	// A plain Collider is a unit box around its object's origin.
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }

		internal virtual Vector3 BoxCenter { get { return new Vector3(0f, 0f, 0f); } }
		internal virtual Vector3 BoxSize { get { return new Vector3(1f, 1f, 1f); } }

		// The box in world space: its centre and the three half-edge vectors.
		void Box(out Vector3 c, out Vector3[] axes)
		{
			Transform t = transform;
			Vector3 center = BoxCenter, half = BoxSize * 0.5f;
			c = t.TransformPoint(center);
			axes = new Vector3[] {
				t.TransformPoint(center + new Vector3(half.x, 0f, 0f)) - c,
				t.TransformPoint(center + new Vector3(0f, half.y, 0f)) - c,
				t.TransformPoint(center + new Vector3(0f, 0f, half.z)) - c };
		}

		public Bounds bounds
		{
			get
			{
				Vector3 c;
				Vector3[] a;
				Box(out c, out a);
				Vector3 size = new Vector3(
					Math.Abs(a[0].x) + Math.Abs(a[1].x) + Math.Abs(a[2].x),
					Math.Abs(a[0].y) + Math.Abs(a[1].y) + Math.Abs(a[2].y),
					Math.Abs(a[0].z) + Math.Abs(a[1].z) + Math.Abs(a[2].z)) * 2f;
				return new Bounds(c, size);
			}
		}

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			return Hit(ray.origin, ray.direction, distance, out hitInfo);
		}

		// Slab test along the box's own axes; a ray that starts inside the box does not hit it, as in Unity.
		internal bool Hit(Vector3 origin, Vector3 dir, float maxDistance, out RaycastHit hit)
		{
			hit = new RaycastHit();
			Vector3 c;
			Vector3[] axes;
			Box(out c, out axes);
			float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
			Vector3 normal = new Vector3(0f, 0f, 0f);
			foreach (Vector3 a in axes)
			{
				float len2 = Dot(a, a);
				if (len2 < 1e-12f) return false;
				float p = Dot(origin - c, a) / len2, q = Dot(dir, a) / len2;
				if (Math.Abs(q) < 1e-12f)
				{
					if (Math.Abs(p) > 1f) return false;
					continue;
				}
				float t1 = (-1f - p) / q, t2 = (1f - p) / q;
				if (Math.Min(t1, t2) > tMin)
				{
					tMin = Math.Min(t1, t2);
					normal = a * (q > 0f ? -1f : 1f);
				}
				tMax = Math.Min(tMax, Math.Max(t1, t2));
			}
			if (tMin > tMax || tMin < 0f || tMin > maxDistance) return false;
			hit.hitCollider = this;
			hit.point = origin + dir * tMin;
			hit.normal = normal.normalized;
			hit.distance = tMin;
			return true;
		}

		// Whether the box comes within radius of point.
		internal bool Near(Vector3 point, float radius)
		{
			Vector3 c;
			Vector3[] axes;
			Box(out c, out axes);
			Vector3 closest = c;
			foreach (Vector3 a in axes)
			{
				float len2 = Dot(a, a);
				if (len2 > 0f) closest = closest + a * Math.Clamp(Dot(point - c, a) / len2, -1f, 1f);
			}
			return (point - closest).magnitude <= radius;
		}

		// Separating-axis test of two boxes (touching counts as overlapping).
		internal bool Overlaps(Collider other)
		{
			Vector3 c1, c2;
			Vector3[] a1, a2;
			Box(out c1, out a1);
			other.Box(out c2, out a2);
			List<Vector3> axes = new List<Vector3>(a1);
			axes.AddRange(a2);
			foreach (Vector3 u in a1)
				foreach (Vector3 w in a2) axes.Add(Vector3.Cross(u, w));
			foreach (Vector3 n in axes)
			{
				if (Dot(n, n) < 1e-12f) continue;
				float r = 0f;
				foreach (Vector3 a in a1) r += Math.Abs(Dot(a, n));
				foreach (Vector3 a in a2) r += Math.Abs(Dot(a, n));
				if (Math.Abs(Dot(c2 - c1, n)) > r * 1.0001f) return false;
			}
			return true;
		}

		internal static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center { get; set; } = new Vector3(0f, 0f, 0f);
		public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);

		internal override Vector3 BoxCenter { get { return center; } }
		internal override Vector3 BoxSize { get { return size; } }
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public float mass { get; set; } = 1f;
		public bool isKinematic { get; set; }
		public bool freezeRotation { get; set; }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

		public void MovePosition(Vector3 position) { transform.position = position; }

		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }

		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (mode == ForceMode.Force) velocity = velocity + force * (Time.fixedDeltaTime / mass);
			else if (mode == ForceMode.Acceleration) velocity = velocity + force * Time.fixedDeltaTime;
			else if (mode == ForceMode.Impulse) velocity = velocity + force * (1f / mass);
			else velocity = velocity + force;
		}
	}

	public static class Physics
	{
		// Set by Camera.ScreenPointToRay: a raycast along it while the host taps an object hits that object.
		internal static Ray? LastScreenRay;

		// Components of type T on every live object, in creation order (read directly, so placeholders add nothing).
		internal static IEnumerable<T> All<T>() where T : Component
		{
			foreach (GameObject go in Engine.AllObjects())
				foreach (Component c in go.components.ToArray())
					if (c is T t && !t.destroyed) yield return t;
		}

		static readonly Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		// Per collider of a rigidbody's object, the colliders it overlapped after the last step.
		static Dictionary<Collider, HashSet<Collider>> contacts = new Dictionary<Collider, HashSet<Collider>>();

		// One physics step, after FixedUpdate: non-kinematic bodies move and fall, then every contact
		// that is new since the last step sends its message to both objects.
		internal static void Step(float dt)
		{
			List<Rigidbody> bodies = new List<Rigidbody>(All<Rigidbody>());
			List<Collider> active = new List<Collider>(Active());
			foreach (Rigidbody rb in bodies)
				if (!rb.isKinematic && rb.gameObject.activeInHierarchy) Move(rb, dt, active);
			Dictionary<Collider, HashSet<Collider>> was = contacts;
			contacts = new Dictionary<Collider, HashSet<Collider>>();
			foreach (Rigidbody rb in bodies)
				foreach (Collider c in active)
				{
					if (rb.destroyed || (object)c.gameObject != rb.gameObject) continue;
					HashSet<Collider> now = contacts[c] = new HashSet<Collider>();
					foreach (Collider o in active)
					{
						if (Own(rb, o) || !c.Overlaps(o)) continue;
						now.Add(o);
						if (!Had(was, c, o) && !Had(was, o, c) && !Had(contacts, o, c)) Enter(c, o);
					}
				}
		}

		static bool Had(Dictionary<Collider, HashSet<Collider>> d, Collider a, Collider b) { return d.TryGetValue(a, out HashSet<Collider> s) && s.Contains(b); }

		static void Enter(Collider a, Collider b)
		{
			if (a.isTrigger || b.isTrigger)
			{
				Engine.SendMessage(a.gameObject, "OnTriggerEnter", SendMessageOptions.DontRequireReceiver, b);
				Engine.SendMessage(b.gameObject, "OnTriggerEnter", SendMessageOptions.DontRequireReceiver, a);
			}
			else
			{
				Engine.SendMessage(a.gameObject, "OnCollisionEnter", SendMessageOptions.DontRequireReceiver, new Collision { gameObject = b.gameObject });
				Engine.SendMessage(b.gameObject, "OnCollisionEnter", SendMessageOptions.DontRequireReceiver, new Collision { gameObject = a.gameObject });
			}
		}

		// Moves by the velocity; gravity pulls while there is room below. Reaching the collider below,
		// the body lands there and comes to rest; with no collider below it, it does not fall.
		static void Move(Rigidbody rb, float dt, List<Collider> active)
		{
			float room = -1f;
			foreach (Collider c in active)
			{
				RaycastHit h;
				if (!c.isTrigger && !Own(rb, c) && c.Hit(rb.transform.position, Vector3.down, float.PositiveInfinity, out h) && (room < 0f || h.distance < room))
					room = h.distance;
			}
			Vector3 v = rb.velocity;
			if (room > 1e-4f) v = v + gravity * dt;
			Vector3 move = v * dt;
			if (move.y < 0f && -move.y >= Math.Max(room, 0f))
			{
				move.y = -Math.Max(room, 0f);
				v = room < 0f ? new Vector3(v.x, 0f, v.z) : new Vector3(0f, 0f, 0f);
			}
			rb.velocity = v;
			rb.transform.position = rb.transform.position + move;
		}

		// Whether the collider is on the body's object or below it in the hierarchy.
		static bool Own(Rigidbody rb, Collider c)
		{
			for (Transform t = c.transform; (object)t != null; t = t.parentT)
				if ((object)t == rb.transform) return true;
			return false;
		}

		static IEnumerable<Collider> Active()
		{
			foreach (Collider c in All<Collider>())
				if (c.enabled && c.gameObject.activeInHierarchy) yield return c;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray, out hitInfo, float.PositiveInfinity);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, distance);
		}

		// The nearest hit among active, enabled colliders.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			GameObject tapped = Engine.TappedObject;
			if ((object)tapped != null && LastScreenRay.HasValue && LastScreenRay.Value.Equals(ray))
			{
				Collider c = tapped.GetComponent<Collider>();
				if ((object)c == null) c = tapped.AddComponent<Collider>();
				hitInfo.hitCollider = c;
				hitInfo.point = tapped.transform.position;
				hitInfo.distance = (hitInfo.point - ray.origin).magnitude;
				hitInfo.normal = ray.direction * -1f;
				return true;
			}
			bool found = false;
			foreach (Collider c in Active())
			{
				RaycastHit h;
				if (c.Hit(ray.origin, ray.direction, distance, out h) && (!found || h.distance < hitInfo.distance))
				{
					hitInfo = h;
					found = true;
				}
			}
			return found;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			List<Collider> near = new List<Collider>();
			foreach (Collider c in Active())
				if (c.Near(position, radius)) near.Add(c);
			return near.ToArray();
		}
	}
}
