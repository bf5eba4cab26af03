// Stand-in for the Unity engine (UnityEngine): renderers, sprites, textures, Animator, audio, particles, CanvasGroup,
// RectTransform and GUI. Nothing is drawn or played: they keep the state the scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public abstract class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }
		// World bounds: centred on the object, sized by what is drawn (nothing for a plain renderer).
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				Vector2 size = DrawnSize;
				return new Bounds(transform.position, new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0f));
			}
		}
		internal virtual Vector2 DrawnSize { get { return Vector2.zero; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		internal override Vector2 DrawnSize { get { return sprite != null ? sprite.Size : Vector2.zero; } }
	}

	public class LineRenderer : Renderer
	{
		readonly List<Vector3> m_positions = new List<Vector3> { Vector3.zero, Vector3.zero };
		public void SetPosition(int index, Vector3 position)
		{
			while (m_positions.Count <= index) m_positions.Add(Vector3.zero);
			m_positions[index] = position;
		}
		public Vector3 GetPosition(int index) { return m_positions[index]; }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public enum TextureFormat { DXT1 = 10 }

	public class Texture2D : Texture
	{
		Texture2D() { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
		}
	}

	// A sprite is a rectangle of a texture, 100 pixels to the world unit.
	public class Sprite : Object
	{
		Sprite() { }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { rect = rect };
		}
		public Rect rect { get; private set; }
		internal Vector2 Size { get { return new Vector2(rect.width / 100f, rect.height / 100f); } }
	}

	// Parameters are remembered; triggers stay set until ResetTrigger (nothing consumes them). GetBool reads a bool or a trigger.
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> m_bools = new Dictionary<string, bool>();
		readonly Dictionary<string, bool> m_triggers = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { m_bools[name] = value; }
		public bool GetBool(string name)
		{
			bool v;
			return m_bools.TryGetValue(name, out v) ? v : m_triggers.ContainsKey(name);
		}
		public void SetTrigger(string name) { m_triggers[name] = true; }
		public void ResetTrigger(string name) { m_triggers.Remove(name); }
	}

	public class AudioClip : Object
	{
		AudioClip() { }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool mute { get; set; }
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	// Plays for duration seconds (for ever when loop) from Play, which playOnAwake does each time the object becomes active;
	// its particles live startLifetime seconds more. Deactivation clears it.
	public class ParticleSystem : Component
	{
		static readonly List<ParticleSystem> s_all = new List<ParticleSystem>();
		static readonly HashSet<ParticleSystem> s_active = new HashSet<ParticleSystem>(ReferenceEqualityComparer.Instance);

		public ParticleSystem()
		{
			s_all.Add(this);
			EngineLoop.BeforeUpdate -= Tick;
			EngineLoop.BeforeUpdate += Tick;
		}

		public bool loop { get; set; } = true;
		public float duration { get; set; } = 5f;
		public float startLifetime { get; set; } = 5f;
		public bool playOnAwake { get; set; } = true;
		bool m_played;
		float m_startTime;

		public void Play() { m_played = true; m_startTime = Time.time; }
		public bool isPlaying { get { return m_played && (loop || Time.time < m_startTime + duration); } }
		public bool IsAlive(bool withChildren)
		{
			if (m_played && (loop || Time.time < m_startTime + duration + startLifetime)) return true;
			if (withChildren)
				foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true))
					if (p != this && p.IsAlive(false)) return true;
			return false;
		}

		static void Tick()
		{
			s_all.RemoveAll(p => !p);
			s_active.RemoveWhere(p => !p);
			foreach (ParticleSystem p in s_all)
			{
				bool active = p.m_gameObject.activeInHierarchy;
				if (active == s_active.Contains(p)) continue;
				if (active) { s_active.Add(p); if (p.playOnAwake) p.Play(); }
				else { s_active.Remove(p); p.m_played = false; }
			}
		}
	}

	public class CanvasGroup : Component
	{
		public float alpha { get; set; } = 1f;
		public bool interactable { get; set; } = true;
		public bool blocksRaycasts { get; set; } = true;
	}

	// A UI object's transform; rect is sizeDelta around a centred pivot.
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
		public Rect rect { get { Vector2 s = sizeDelta; return new Rect(-s.x / 2f, -s.y / 2f, s.x, s.y); } }
	}

	// Immediate-mode GUI (OnGUI): nothing is drawn.
	public static class GUI
	{
		public static Color color { get; set; } = Color.white;
		public static int depth { get; set; }
		public static void DrawTexture(Rect position, Texture image) { }
	}
}
