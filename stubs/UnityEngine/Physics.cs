// Stand-in for UnityEngine's physics: colliders are boxes for raycasts and overlap tests; a Rigidbody keeps its values, nothing is simulated.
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
