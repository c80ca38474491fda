// Stand-in for the Unity engine (not the engine itself): a plain physics step. Bodies move by their
// velocity; no gravity, friction, bounce or contact response is simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class PhysicMaterial : Object { }

	/// <summary>
	/// This stub's LayerMask holds no value, unlike Unity's, which carries an integer bit mask of
	/// layers.
	/// </summary>
	public struct LayerMask { }

	public class Collider : Component
	{
		public bool isTrigger;
		public PhysicMaterial material;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	/// <summary>An axis-aligned box of the given size; rotation and scale are ignored.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;

		public Vector3 position { get { return transform.position; } }

		/// <summary>
		/// Unlike Unity, where MovePosition takes effect in the next physics step, this stub sets
		/// the transform at once.
		/// </summary>
		public void MovePosition(Vector3 position) { transform.position = position; }

		/// <summary>Changes velocity by force × (1 − distance/radius) away from the point; nothing beyond the radius.</summary>
		public void AddExplosionForce(float force, Vector3 at, float radius)
		{
			// The amount goes straight into velocity here, while Unity applies it as a force that
			// acts through the body's mass.
			Vector3 away = transform.position - at;
			if (away.magnitude <= radius)
				velocity = velocity + away.normalized * (force * (1 - away.magnitude / radius));
		}
	}

	public class Collision
	{
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		private static List<Collider> Colliders() { return Engine.Live<Collider>(); }

		public static Collider[] OverlapSphere(Vector3 center, float radius)
		{
			return Colliders().FindAll(c => Gap(c, center) <= radius).ToArray();
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }

		/// <summary>The nearest collider that the ray enters within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = default(RaycastHit);
			foreach (Collider c in Colliders())
			{
				float t = Enter(c, ray);
				if (t >= 0 && t <= maxDistance && (hit.collider == null || t < hit.distance))
					hit = new RaycastHit { collider = c, distance = t, point = ray.origin + ray.direction * t };
			}
			return hit.collider != null;
		}

		/// <summary>Distance from a point to the collider's surface (0 inside).</summary>
		private static float Gap(Collider c, Vector3 p)
		{
			Vector3 d = p - c.transform.position;
			if (c is SphereCollider s)
				return Math.Max(0, d.magnitude - s.radius);
			Vector3 h = ((BoxCollider)c).size * 0.5f;
			return new Vector3(Math.Max(0, Math.Abs(d.x) - h.x), Math.Max(0, Math.Abs(d.y) - h.y), Math.Max(0, Math.Abs(d.z) - h.z)).magnitude;
		}

		private static bool Overlap(Collider a, Collider b)
		{
			if (a is SphereCollider s)
				return Gap(b, a.transform.position) <= s.radius;
			if (b is SphereCollider)
				return Overlap(b, a);
			Vector3 d = a.transform.position - b.transform.position;
			Vector3 h = (((BoxCollider)a).size + ((BoxCollider)b).size) * 0.5f;
			return Math.Abs(d.x) <= h.x && Math.Abs(d.y) <= h.y && Math.Abs(d.z) <= h.z;
		}

		/// <summary>How far along the ray it enters the collider, or -1 when it misses or starts inside.</summary>
		private static float Enter(Collider c, Ray ray)
		{
			Vector3 o = ray.origin - c.transform.position;
			if (c is SphereCollider s)
			{
				float b = Vector3.Dot(o, ray.direction);
				float disc = b * b - (Vector3.Dot(o, o) - s.radius * s.radius);
				return disc < 0 ? -1 : -b - (float)Math.Sqrt(disc);
			}
			Vector3 h = ((BoxCollider)c).size * 0.5f;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] org = { o.x, o.y, o.z }, dir = { ray.direction.x, ray.direction.y, ray.direction.z }, half = { h.x, h.y, h.z };
			for (int i = 0; i < 3; i++)
			{
				if (dir[i] == 0)
				{
					if (Math.Abs(org[i]) > half[i])
						return -1;
					continue;
				}
				float t1 = (-half[i] - org[i]) / dir[i], t2 = (half[i] - org[i]) / dir[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}

		private static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Reset() { touching.Clear(); }

		/// <summary>Moves each non-kinematic body by its velocity, then sends the messages for pairs that begin to overlap.</summary>
		internal static void Step(float dt)
		{
			foreach (Rigidbody body in Engine.Live<Rigidbody>())
				if (!body.isKinematic)
					body.transform.position = body.transform.position + body.velocity * dt;
			List<Collider> all = Colliders();
			touching.RemoveWhere(p => !p.Item1 || !p.Item2);
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || (!a.rigidbody && !b.rigidbody))
						continue;
					if (!Overlap(a, b))
						touching.Remove((a, b));
					else if (touching.Add((a, b)))
					{
						bool trigger = a.isTrigger || b.isTrigger;
						// Only the entering messages are sent; unlike Unity, no OnTriggerStay,
						// OnTriggerExit, OnCollisionStay or OnCollisionExit ever follows.
						a.SendMessage(trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? b : new Collision { collider = b });
						b.SendMessage(trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? a : new Collision { collider = a });
					}
				}
		}
	}
}
