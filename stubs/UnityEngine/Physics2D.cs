// Stand-in for the Unity engine (UnityEngine): 2D physics: Collider2D, BoxCollider2D, CircleCollider2D, Rigidbody2D, Physics2D
// (the fixed step that moves bodies and sends trigger messages, Raycast, OverlapPoint), RaycastHit2D and LayerMask.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode2D { Force = 0, Impulse = 1 }

	// Shapes are axis-aligned in x,y around the object's world position plus offset, sized by its lossy scale; rotation is ignored.
	public abstract class Collider2D : Behaviour
	{
		internal static readonly List<Collider2D> s_all = new List<Collider2D>();
		protected Collider2D() { s_all.Add(this); }

		public bool isTrigger { get; set; }
		public Vector2 offset { get; set; }
		public Bounds bounds
		{
			get
			{
				Vector2 c = Center, h = Half;
				return new Bounds(new Vector3(c.x, c.y, transform.position.z), new Vector3(2f * h.x, 2f * h.y, 0f));
			}
		}
		public bool OverlapPoint(Vector2 point) { return Live && Contains(point); }

		// Only enabled colliders of active scene objects take part.
		internal bool Live { get { return !m_destroyed && m_enabled && m_gameObject != null && m_gameObject.activeInHierarchy; } }
		internal Vector2 Center
		{
			get
			{
				Transform t = m_gameObject.m_transform;
				Vector3 p = t.position, s = t.lossyScale;
				return new Vector2(p.x + offset.x * s.x, p.y + offset.y * s.y);
			}
		}
		internal Vector2 Scale { get { Vector3 s = m_gameObject.m_transform.lossyScale; return new Vector2(Math.Abs(s.x), Math.Abs(s.y)); } }
		// Half size of the box (of the bounding box for a circle); a circle's world radius, -1 for a box.
		internal abstract Vector2 Half { get; }
		internal virtual float Radius { get { return -1f; } }

		internal bool Contains(Vector2 p)
		{
			Vector2 d = p - Center, h = Half;
			float r = Radius;
			return r >= 0f ? d.sqrMagnitude <= r * r : Math.Abs(d.x) <= h.x && Math.Abs(d.y) <= h.y;
		}

		// The Rigidbody2D on this object or a parent.
		internal Rigidbody2D attachedRigidbody
		{
			get
			{
				for (Transform t = m_gameObject.m_transform; t != null; t = t.m_parent)
					foreach (Component c in t.m_gameObject.m_components) if (c is Rigidbody2D && !c.m_destroyed) return (Rigidbody2D)c;
				return null;
			}
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1f, 1f);
		internal override Vector2 Half { get { Vector2 s = Scale; return new Vector2(size.x * s.x / 2f, size.y * s.y / 2f); } }
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius { get; set; } = 0.5f;
		internal override float Radius { get { Vector2 s = Scale; return radius * Math.Max(s.x, s.y); } }
		internal override Vector2 Half { get { float r = Radius; return new Vector2(r, r); } }
	}

	// Each fixed step: forces and gravity change velocity, drag slows it, velocity moves the object (angularVelocity in degrees
	// per second turns it about z). Kinematic bodies move by their velocity only.
	public class Rigidbody2D : Component
	{
		internal static readonly List<Rigidbody2D> s_all = new List<Rigidbody2D>();
		public Rigidbody2D() { s_all.Add(this); }

		Vector2 m_force;
		public Vector2 velocity { get; set; }
		public float angularVelocity { get; set; }
		public float gravityScale { get; set; } = 1f;
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public float mass { get; set; } = 1f;
		public bool isKinematic { get; set; }

		public void AddForce(Vector2 force) { AddForce(force, ForceMode2D.Force); }
		public void AddForce(Vector2 force, ForceMode2D mode)
		{
			if (isKinematic) return;
			if (mode == ForceMode2D.Impulse) velocity += force / mass;
			else m_force += force;
		}

		internal void Move(float dt)
		{
			if (m_destroyed || !m_gameObject.activeInHierarchy) return;
			if (!isKinematic)
			{
				velocity = (velocity + (Physics2D.gravity * gravityScale + m_force / mass) * dt) * (1f / (1f + dt * drag));
				angularVelocity *= 1f / (1f + dt * angularDrag);
			}
			m_force = Vector2.zero;
			Transform t = m_gameObject.m_transform;
			if (velocity.x != 0f || velocity.y != 0f) t.position += (Vector3)(velocity * dt);
			if (angularVelocity != 0f) t.rotation = Quaternion.AngleAxis(angularVelocity * dt, Vector3.forward) * t.rotation;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public Vector2 point { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D
	{
		public const int DefaultRaycastLayers = ~(1 << 2);
		public static Vector2 gravity { get; set; } = new Vector2(0f, -9.81f);

		// Pairs overlapping after the last step (the order they began in).
		static readonly List<Pair> s_touching = new List<Pair>();

		struct Pair : IEquatable<Pair>
		{
			public Collider2D a, b;
			public bool Equals(Pair o) { return (ReferenceEquals(a, o.a) && ReferenceEquals(b, o.b)) || (ReferenceEquals(a, o.b) && ReferenceEquals(b, o.a)); }
		}

		// Called by EngineLoop each fixed step: bodies move, then pairs that began, go on or stopped overlapping get
		// OnTriggerEnter2D / OnTriggerStay2D / OnTriggerExit2D on both objects. A pair counts when one of the two is a trigger and
		// one has a Rigidbody2D (on its object or a parent), not the same one. A pair that ends because a side was destroyed
		// sends nothing.
		internal static void Step(float dt)
		{
			Rigidbody2D.s_all.RemoveAll(b => !b);
			Collider2D.s_all.RemoveAll(c => !c);
			foreach (Rigidbody2D b in Rigidbody2D.s_all.ToArray()) b.Move(dt);

			List<Collider2D> live = Collider2D.s_all.FindAll(c => c.Live);
			var now = new List<Pair>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider2D a = live[i], b = live[j];
					if (!a.isTrigger && !b.isTrigger) continue;
					if (GetIgnoreLayerCollision(a.m_gameObject.m_layer, b.m_gameObject.m_layer)) continue;
					Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					if ((ra == null && rb == null) || ReferenceEquals(ra, rb)) continue;
					if (Overlap(a, b)) now.Add(new Pair { a = a, b = b });
				}

			foreach (Pair p in s_touching.ToArray())
			{
				if (now.Contains(p)) continue;
				s_touching.Remove(p);
				if (p.a && p.b) Send(p, "OnTriggerExit2D");
			}
			foreach (Pair p in now)
			{
				if (!p.a.Live || !p.b.Live) continue;
				int k = s_touching.IndexOf(p);
				if (k >= 0) Send(s_touching[k], "OnTriggerStay2D");
				else { s_touching.Add(p); Send(p, "OnTriggerEnter2D"); }
			}
		}

		static void Send(Pair p, string message)
		{
			if (p.a && p.b) p.a.m_gameObject.SendMessage(message, p.b, SendMessageOptions.DontRequireReceiver);
			if (p.a && p.b) p.b.m_gameObject.SendMessage(message, p.a, SendMessageOptions.DontRequireReceiver);
		}

		static bool Overlap(Collider2D a, Collider2D b)
		{
			float ra = a.Radius, rb = b.Radius;
			Vector2 ca = a.Center, cb = b.Center;
			if (ra >= 0f && rb >= 0f) return (ca - cb).sqrMagnitude < (ra + rb) * (ra + rb);
			if (ra >= 0f || rb >= 0f)
			{
				Collider2D box = ra >= 0f ? b : a;
				Vector2 c = ra >= 0f ? ca : cb, bc = box.Center, h = box.Half;
				float r = Math.Max(ra, rb);
				Vector2 near = new Vector2(Mathf.Clamp(c.x, bc.x - h.x, bc.x + h.x), Mathf.Clamp(c.y, bc.y - h.y, bc.y + h.y));
				return (c - near).sqrMagnitude < r * r;
			}
			Vector2 ha = a.Half, hb = b.Half;
			return Math.Abs(ca.x - cb.x) < ha.x + hb.x && Math.Abs(ca.y - cb.y) < ha.y + hb.y;
		}

		// The layer collision matrix (a project setting, kept across scenes): pairs of layers that never meet.
		static readonly HashSet<int> s_ignoredLayerPairs = new HashSet<int>();
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			int key = Math.Min(layer1, layer2) * 32 + Math.Max(layer1, layer2);
			if (ignore) s_ignoredLayerPairs.Add(key); else s_ignoredLayerPairs.Remove(key);
		}
		public static bool GetIgnoreLayerCollision(int layer1, int layer2)
		{
			return s_ignoredLayerPairs.Contains(Math.Min(layer1, layer2) * 32 + Math.Max(layer1, layer2));
		}

		// The nearest collider of the layers in layerMask along the ray (one the ray starts in is hit at distance 0); a ray of
		// negative length hits nothing.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			var best = new RaycastHit2D();
			if (distance < 0f) return best;
			Vector2 d = direction.normalized;
			float bestT = float.MaxValue;
			foreach (Collider2D c in Collider2D.s_all)
			{
				if (!c.Live || (layerMask & (1 << c.m_gameObject.m_layer)) == 0) continue;
				float t = Enter(c, origin, d);
				if (t < 0f || t > distance || t >= bestT) continue;
				bestT = t;
				best = new RaycastHit2D { collider = c, point = origin + d * t, distance = t };
			}
			return best;
		}

		// Distance along the ray (d of length 1) at which it enters c, 0 when it starts inside, -1 when it misses.
		static float Enter(Collider2D c, Vector2 o, Vector2 d)
		{
			Vector2 m = o - c.Center;
			float r = c.Radius;
			if (r >= 0f)
			{
				float b = Vector2.Dot(m, d), k = m.sqrMagnitude - r * r;
				if (k <= 0f) return 0f;
				if (b > 0f || b * b - k < 0f) return -1f;
				return -b - (float)Math.Sqrt(b * b - k);
			}
			Vector2 h = c.Half;
			float tMin = 0f, tMax = float.MaxValue;
			if (!Slab(m.x, d.x, h.x, ref tMin, ref tMax) || !Slab(m.y, d.y, h.y, ref tMin, ref tMax)) return -1f;
			return tMin;
		}
		static bool Slab(float m, float d, float h, ref float tMin, ref float tMax)
		{
			if (Math.Abs(d) < 1e-8f) return Math.Abs(m) <= h;
			float t1 = (-h - m) / d, t2 = (h - m) / d;
			tMin = Math.Max(tMin, Math.Min(t1, t2));
			tMax = Math.Min(tMax, Math.Max(t1, t2));
			return tMin <= tMax;
		}

		// The colliders under a world point, lowest z (nearest the camera) first.
		public static Collider2D[] OverlapPointAll(Vector2 point, int layerMask = DefaultRaycastLayers)
		{
			return Collider2D.s_all
				.Where(c => c.Live && (layerMask & (1 << c.m_gameObject.m_layer)) != 0 && c.Contains(point))
				.OrderBy(c => c.m_gameObject.m_transform.position.z)
				.ToArray();
		}
		public static Collider2D OverlapPoint(Vector2 point, int layerMask = DefaultRaycastLayers)
		{
			Collider2D[] all = OverlapPointAll(point, layerMask);
			return all.Length > 0 ? all[0] : null;
		}
	}

	// Layers 0-7 are Unity's own; 8 on are the game's, named as its scripts name them.
	public struct LayerMask
	{
		static readonly string[] s_names = {
			"Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null,
			"player", "enemies", "enemylegs", "zombies", "weaponm", "fence", "cards", "itemCollectable",
			"sheep", "waveParticle", "nextWaveOBJ", "ammoDestroyer", "uiLayer" };

		int m_Mask;
		public int value { get { return m_Mask; } set { m_Mask = value; } }
		public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
		public static implicit operator LayerMask(int intVal) { return new LayerMask { m_Mask = intVal }; }

		public static int NameToLayer(string layerName) { return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(s_names, layerName); }
		public static string LayerToName(int layer) { return layer >= 0 && layer < s_names.Length ? s_names[layer] ?? "" : ""; }
	}
}
