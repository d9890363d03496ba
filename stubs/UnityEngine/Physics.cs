/*
 * Stand-in for the Unity engine's physics, plain rather than a solver: every collider is an
 * axis-aligned box, bodies move by their velocity and gravity in fixed steps, overlaps (touching
 * counts) send the trigger and collision messages, and nothing pushes anything apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		/// <summary>Centre and half size in the world; the object's own localScale scales both.</summary>
		internal void Box(out Vector3 middle, out Vector3 half)
		{
			Vector3 scale = transform.localScale;
			middle = transform.position + new Vector3(center.x * scale.x, center.y * scale.y, center.z * scale.z);
			half = new Vector3(Math.Abs(size.x * scale.x), Math.Abs(size.y * scale.y), Math.Abs(size.z * scale.z)) / 2;
		}

		internal bool live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }
	}

	public enum RigidbodyConstraints
	{
		/// <summary>
		/// Only None is defined here, unlike Unity, whose RigidbodyConstraints also has flags that
		/// freeze each position and rotation axis.
		/// </summary>
		None = 0
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>
		/// The step never reads angularVelocity or constraints, so bodies never turn and no axis is
		/// frozen. Unity applies both.
		/// </summary>
		public Vector3 angularVelocity;
		public bool isKinematic;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;
		internal Vector3 force;
		internal bool grounded;

		/// <summary>Taken into the velocity at the next fixed step, for a mass of 1.</summary>
		public void AddForce(Vector3 force) { this.force += force; }
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	/// <summary>What a collision message tells one side about the other.</summary>
	public class Collision
	{
		public GameObject gameObject;
		public Transform transform;
		public Collider collider;
		public ContactPoint[] contacts;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}

		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>
		/// Gravity is fixed here, unlike Unity, where Physics.gravity can be set. The value matches
		/// Unity's default of 9.81 downwards.
		/// </summary>
		const float gravity = -9.81f;
		static readonly bool[,] ignoredLayers = new bool[32, 32];
		static readonly HashSet<(Collider, Collider)> ignoredPairs = new HashSet<(Collider, Collider)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			ignoredLayers[layer1, layer2] = ignore;
			ignoredLayers[layer2, layer1] = ignore;
		}

		/// <summary>
		/// There is no third argument, so a pair can't be un-ignored here. Unity's IgnoreCollision
		/// takes an ignore flag that defaults to true and can be false.
		/// </summary>
		public static void IgnoreCollision(Collider collider1, Collider collider2)
		{
			ignoredPairs.Add(Pair(collider1, collider2));
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
		}

		/// <summary>
		/// The nearest box on a layer in the mask, triggers included; a box the ray starts in is not
		/// hit.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			direction = direction.normalized;
			bool found = false;
			foreach (Collider c in Colliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0)
					continue;
				Vector3 middle, half;
				c.Box(out middle, out half);
				float distance = Entry(origin, direction, middle, half);
				if (distance >= 0 && distance <= maxDistance)
				{
					hitInfo = new RaycastHit { point = origin + direction * distance, distance = distance, collider = c };
					maxDistance = distance;
					found = true;
				}
			}
			return found;
		}

		static float Entry(Vector3 origin, Vector3 direction, Vector3 middle, Vector3 half)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			float[] lo = { middle.x - half.x, middle.y - half.y, middle.z - half.z }, hi = { middle.x + half.x, middle.y + half.y, middle.z + half.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f)
				{
					if (o[i] < lo[i] || o[i] > hi[i])
						return -1;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far && near >= 0 ? near : -1;
		}

		static List<Collider> Colliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject g in Engine.objects)
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is Collider && ((Collider)c).enabled)
							list.Add((Collider)c);
			return list;
		}

		static (Collider, Collider) Pair(Collider a, Collider b)
		{
			return a.id < b.id ? (a, b) : (b, a);
		}

		internal static void Reset()
		{
			ignoredPairs.Clear();
			touching.Clear();
		}

		/// <summary>
		/// One fixed step: move the bodies, then send the messages of the overlaps that began,
		/// lasted or ended.
		/// </summary>
		internal static void Step(float dt)
		{
			List<Collider> colliders = Colliders();
			foreach (GameObject g in Engine.objects.ToArray())
			{
				Rigidbody body = g.rigidbody;
				if (body == null || body.isKinematic || !g.activeInHierarchy)
					continue;
				body.velocity += body.force * dt;
				body.force = Vector3.zero;
				if (body.grounded)
					body.velocity.y = Math.Max(body.velocity.y, 0);
				else if (body.useGravity)
					body.velocity.y += gravity * dt;
				body.grounded = false;
				g.transform.position += body.velocity * dt;
			}

			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider, Vector3)> overlaps = new List<(Collider, Collider, Vector3)>();
			List<Collider> bodies = colliders.FindAll(c => c.rigidbody != null);
			List<Collider> statics = colliders.FindAll(c => c.rigidbody == null);
			for (int i = 0; i < bodies.Count; i++)
			{
				Collider a = bodies[i];
				foreach (Collider b in bodies.GetRange(i + 1, bodies.Count - i - 1).Concat(statics))
				{
					(Collider, Collider) key = Pair(a, b);
					Vector3 point;
					if (ignoredLayers[a.gameObject.layer, b.gameObject.layer] || ignoredPairs.Contains(key) || !Overlap(a, b, out point))
						continue;
					now.Add(key);
					overlaps.Add((a, b, point));
					if (!a.isTrigger && !b.isTrigger)
					{
						Ground(a, point);
						Ground(b, point);
					}
				}
			}

			HashSet<(Collider, Collider)> before = touching;
			touching = now;
			foreach ((Collider a, Collider b, Vector3 point) in overlaps)
			{
				if (!a.live || !b.live)
					continue;
				bool began = !before.Contains(Pair(a, b));
				if (a.isTrigger || b.isTrigger)
				{
					// Trigger overlaps send only OnTriggerEnter here, unlike Unity, which also
					// sends OnTriggerStay while they last and OnTriggerExit when they end.
					if (began)
					{
						Engine.Send(a.gameObject, "OnTriggerEnter", b);
						Engine.Send(b.gameObject, "OnTriggerEnter", a);
					}
				}
				else if (Moves(a) || Moves(b))
				{
					string message = began ? "OnCollisionEnter" : "OnCollisionStay";
					Engine.Send(a.gameObject, message, Hit(b, point));
					Engine.Send(b.gameObject, message, Hit(a, point));
				}
			}
			foreach ((Collider a, Collider b) in before)
			{
				if (now.Contains((a, b)) || a.isTrigger || b.isTrigger || !(Moves(a) || Moves(b)))
					continue;
				Engine.Send(a.gameObject, "OnCollisionExit", Hit(b, a.transform.position));
				Engine.Send(b.gameObject, "OnCollisionExit", Hit(a, b.transform.position));
			}
		}

		static bool Moves(Collider c)
		{
			Rigidbody body = c.rigidbody;
			return body != null && !body.isKinematic;
		}

		static Collision Hit(Collider other, Vector3 point)
		{
			return new Collision { gameObject = other.gameObject, transform = other.transform, collider = other, contacts = new[] { new ContactPoint { point = point } } };
		}

		/// <summary>A body that touches something below its centre stands on it.</summary>
		static void Ground(Collider c, Vector3 point)
		{
			Rigidbody body = c.rigidbody;
			Vector3 middle, half;
			c.Box(out middle, out half);
			if (body != null && point.y < middle.y)
				body.grounded = true;
		}

		static bool Overlap(Collider a, Collider b, out Vector3 point)
		{
			Vector3 ma, ha, mb, hb;
			a.Box(out ma, out ha);
			b.Box(out mb, out hb);
			Vector3 lo = new Vector3(Math.Max(ma.x - ha.x, mb.x - hb.x), Math.Max(ma.y - ha.y, mb.y - hb.y), Math.Max(ma.z - ha.z, mb.z - hb.z));
			Vector3 hi = new Vector3(Math.Min(ma.x + ha.x, mb.x + hb.x), Math.Min(ma.y + ha.y, mb.y + hb.y), Math.Min(ma.z + ha.z, mb.z + hb.z));
			point = (lo + hi) / 2;
			return lo.x <= hi.x && lo.y <= hi.y && lo.z <= hi.z;
		}
	}
}
