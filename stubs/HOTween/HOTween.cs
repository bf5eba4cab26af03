// Stand-in for HOTween (Holoville, namespaces Holoville.HOTween and Holoville.HOTween.Core): HOTween.To with
// TweenParms (Prop, Ease, Delay, Loops, OnComplete), IsTweening, Pause, Play, Kill, Init. Tweens advance in
// EngineLoop.AfterUpdate on scaled time, set properties or fields by reflection and land exactly on the end value.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Holoville.HOTween.Core;

namespace Holoville.HOTween.Core
{
	/// <summary>
	/// HOTween.To turns a TweenParms into a Tweener whose members are found by reflection. Each
	/// AfterUpdate tick adds Time.deltaTime to it, waits out the delay, reads the start values
	/// once, and sets eased values for the current loop until the last loop ends, when OnComplete
	/// runs and the tween is dropped. Pause, Play and Kill only flip flags that this tick reads,
	/// and a tween whose Unity target was destroyed is killed.
	/// </summary>
	public class TweenDelegate
	{
		public delegate void TweenCallback();
	}
}

namespace Holoville.HOTween
{
	public enum EaseType
	{
		Linear,
		EaseInSine, EaseOutSine, EaseInOutSine,
		EaseInQuad, EaseOutQuad, EaseInOutQuad,
		EaseInCubic, EaseOutCubic, EaseInOutCubic,
		EaseInQuart, EaseOutQuart, EaseInOutQuart,
		EaseInQuint, EaseOutQuint, EaseInOutQuint,
		EaseInExpo, EaseOutExpo, EaseInOutExpo,
		EaseInCirc, EaseOutCirc, EaseInOutCirc,
		EaseInElastic, EaseOutElastic, EaseInOutElastic,
		EaseInBack, EaseOutBack, EaseInOutBack,
		EaseInBounce, EaseOutBounce, EaseInOutBounce
	}

	public enum LoopType { Restart, Yoyo }

	public class TweenParms
	{
		internal class PropSpec { public string name; public object endValue; public bool relative; }

		internal readonly List<PropSpec> props = new List<PropSpec>();
		internal EaseType easeType = HOTween.defEaseType;
		internal float delay;
		internal int loops = 1;
		internal LoopType loopType = LoopType.Restart;
		internal TweenDelegate.TweenCallback onComplete;

		public TweenParms Prop(string p_propName, object p_endVal) { return Prop(p_propName, p_endVal, false); }
		public TweenParms Prop(string p_propName, object p_endVal, bool p_isRelative)
		{
			props.Add(new PropSpec { name = p_propName, endValue = p_endVal, relative = p_isRelative });
			return this;
		}
		public TweenParms Ease(EaseType p_easeType) { easeType = p_easeType; return this; }
		public TweenParms Delay(float p_delay) { delay = p_delay; return this; }
		public TweenParms Loops(int p_loops, LoopType p_loopType) { loops = p_loops; loopType = p_loopType; return this; }
		public TweenParms OnComplete(TweenDelegate.TweenCallback p_function) { onComplete = p_function; return this; }
	}

	/// <summary>One tween: a target, its properties from their values at startup to the end values.</summary>
	public class Tweener
	{
		internal class PropTween { public string name; public MemberInfo member; public object start, end; public Type type; }

		internal readonly object target;
		internal readonly float duration;
		internal readonly TweenParms parms;
		internal readonly List<PropTween> props = new List<PropTween>();
		internal float elapsed;
		internal bool started, paused, killed;

		internal Tweener(object p_target, float p_duration, TweenParms p_parms)
		{
			target = p_target;
			duration = p_duration;
			parms = p_parms;
			foreach (TweenParms.PropSpec spec in p_parms.props)
			{
				MemberInfo m = FindMember(target.GetType(), spec.name);
				if (m == null) { Debug.LogWarning("HOTween: " + target.GetType().Name + " has no property or field named " + spec.name); continue; }
				props.Add(new PropTween { name = spec.name, member = m, type = MemberType(m), end = spec.endValue });
			}
		}

		// The values at startup (after the delay): relative ends are added to them now.
		internal void Startup()
		{
			started = true;
			foreach (PropTween p in props)
			{
				p.start = Get(p);
				p.end = Convert(p.end, p.type);
				TweenParms.PropSpec spec = parms.props.Find(s => s.name == p.name);
				if (spec.relative) p.end = Lerp(p.start, p.end, 1f, true);
			}
		}

		internal void Apply(float factor, bool atEnd)
		{
			foreach (PropTween p in props)
			{
				Set(p, atEnd ? (factor == 0f ? p.start : p.end) : Lerp(p.start, p.end, factor, false));
			}
		}

		object Get(PropTween p)
		{
			return p.member is PropertyInfo ? ((PropertyInfo)p.member).GetValue(target) : ((FieldInfo)p.member).GetValue(target);
		}

		void Set(PropTween p, object value)
		{
			if (p.member is PropertyInfo) ((PropertyInfo)p.member).SetValue(target, value);
			else ((FieldInfo)p.member).SetValue(target, value);
		}

		static MemberInfo FindMember(Type t, string name)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (; t != null; t = t.BaseType)
			{
				PropertyInfo pi = t.GetProperty(name, flags);
				if (pi != null && pi.CanRead && pi.CanWrite) return pi;
				FieldInfo fi = t.GetField(name, flags);
				if (fi != null) return fi;
			}
			return null;
		}

		static Type MemberType(MemberInfo m)
		{
			return m is PropertyInfo ? ((PropertyInfo)m).PropertyType : ((FieldInfo)m).FieldType;
		}

		static object Convert(object v, Type type)
		{
			if (v == null || v.GetType() == type) return v;
			if (type == typeof(Vector2) && v is Vector3) return (Vector2)(Vector3)v;
			if (type == typeof(Vector3) && v is Vector2) return (Vector3)(Vector2)v;
			if (type == typeof(float) || type == typeof(int)) return System.Convert.ChangeType(v, type);
			return v;
		}

		// a + (b - a) * f, or a + b when adding (relative end values).
		static object Lerp(object a, object b, float f, bool add)
		{
			if (a is float)
			{
				float x = (float)a, y = (float)b;
				return add ? x + y : x + (y - x) * f;
			}
			if (a is int)
			{
				int x = (int)a, y = (int)b;
				return add ? x + y : (int)Math.Round(x + (y - x) * f);
			}
			if (a is Vector2)
			{
				Vector2 x = (Vector2)a, y = (Vector2)b;
				return add ? x + y : x + (y - x) * f;
			}
			if (a is Vector3)
			{
				Vector3 x = (Vector3)a, y = (Vector3)b;
				return add ? x + y : x + (y - x) * f;
			}
			if (a is Color)
			{
				Color x = (Color)a, y = (Color)b;
				return add ? x + y : x + (y - x) * f;
			}
			if (a is Quaternion)
			{
				Quaternion x = (Quaternion)a, y = (Quaternion)b;
				if (add) return x * y;
				// Normalized lerp along the shorter way.
				float sign = x.x * y.x + x.y * y.y + x.z * y.z + x.w * y.w < 0f ? -1f : 1f;
				float qx = x.x + (sign * y.x - x.x) * f, qy = x.y + (sign * y.y - x.y) * f;
				float qz = x.z + (sign * y.z - x.z) * f, qw = x.w + (sign * y.w - x.w) * f;
				float len = (float)Math.Sqrt(qx * qx + qy * qy + qz * qz + qw * qw);
				return new Quaternion(qx / len, qy / len, qz / len, qw / len);
			}
			// Only float, int, Vector2, Vector3, Color and Quaternion values tween in this stub,
			// and any other type throws once the tween runs; HOTween's plugins also cover other
			// types, such as Rect and string.
			throw new NotSupportedException("HOTween: cannot tween a value of type " + a.GetType().Name);
		}
	}

	public class HOTween : MonoBehaviour
	{
		public static EaseType defEaseType = EaseType.EaseOutQuad;

		static readonly List<Tweener> s_tweens = new List<Tweener>();
		static bool s_overwrite;

		/// <summary>
		/// The first two arguments are ignored in this stub, while HOTween uses them to keep its
		/// manager object across scene loads and to rename it with the tween count. Only the
		/// overwrite choice is kept here, and a reset clears it again.
		/// </summary>
		public static void Init(bool p_permanentInstance, bool p_renameInstanceToCountTweens, bool p_allowOverwriteManager)
		{
			Hook();
			s_overwrite = p_allowOverwriteManager;
		}

		public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
		{
			Hook();
			Tweener t = new Tweener(p_target, p_duration, p_parms);
			s_tweens.Add(t);
			return t;
		}

		/// <summary>True while a tween of that very target runs (not paused, not finished).</summary>
		public static bool IsTweening(object p_target)
		{
			foreach (Tweener t in s_tweens)
			{
				if (!t.killed && !t.paused && ReferenceEquals(t.target, p_target)) return true;
			}
			return false;
		}

		public static int Pause(object p_target) { return Each(p_target, t => t.paused = true); }
		public static int Pause() { return Each(null, t => t.paused = true); }
		public static int Play(object p_target) { return Each(p_target, t => t.paused = false); }
		public static int Play() { return Each(null, t => t.paused = false); }
		public static int Kill(object p_target) { return Each(p_target, t => t.killed = true); }
		public static int Kill() { return Each(null, t => t.killed = true); }

		static int Each(object target, Action<Tweener> act)
		{
			int n = 0;
			foreach (Tweener t in s_tweens)
			{
				if (t.killed || (target != null && !ReferenceEquals(t.target, target))) continue;
				act(t);
				n++;
			}
			return n;
		}

		static void Hook()
		{
			EngineLoop.AfterUpdate -= Tick;
			EngineLoop.AfterUpdate += Tick;
			EngineLoop.Resetting -= Clear;
			EngineLoop.Resetting += Clear;
		}

		static void Clear()
		{
			s_tweens.Clear();
			s_overwrite = false;
		}

		// One frame for every tween that exists now; tweens made in callbacks start next frame.
		static void Tick()
		{
			float dt = Time.deltaTime;
			foreach (Tweener t in s_tweens.ToArray())
			{
				if (t.killed) continue;
				UnityEngine.Object uo = t.target as UnityEngine.Object;
				if (!ReferenceEquals(uo, null) && !uo) { t.killed = true; continue; }
				if (t.paused) continue;
				t.elapsed += dt;
				if (t.elapsed < t.parms.delay) continue;
				if (!t.started)
				{
					t.Startup();
					if (s_overwrite) Overwrite(t);
				}
				if (Advance(t))
				{
					t.killed = true;
					if (t.parms.onComplete != null)
					{
						try { t.parms.onComplete(); }
						catch (Exception e) { EngineLoop.Report(e, t.parms.onComplete.Target ?? t.parms.onComplete.Method.DeclaringType, t.parms.onComplete.Method.Name); }
					}
				}
			}
			s_tweens.RemoveAll(t => t.killed);
		}

		// Sets the values for the time reached; true when the last loop is done (values exactly at the end).
		static bool Advance(Tweener t)
		{
			float time = t.elapsed - t.parms.delay;
			int loops = t.parms.loops == 0 ? 1 : t.parms.loops;
			bool yoyo = t.parms.loopType == LoopType.Yoyo;
			if (loops > 0 && time >= t.duration * loops)
			{
				t.Apply(yoyo && loops % 2 == 0 ? 0f : 1f, true);
				return true;
			}
			if (t.duration <= 0f) return false;
			int cycle = (int)Math.Floor(time / t.duration);
			float f = (time - cycle * t.duration) / t.duration;
			if (yoyo && cycle % 2 == 1) f = 1f - f;
			t.Apply(EaseCurves.Evaluate(t.parms.easeType, f), false);
			return false;
		}

		// A tween starting on a property of a target takes it over from older tweens of the same target.
		static void Overwrite(Tweener t)
		{
			foreach (Tweener other in s_tweens)
			{
				if (other == t || other.killed || !other.started || !ReferenceEquals(other.target, t.target)) continue;
				other.props.RemoveAll(p => t.props.Exists(q => q.name == p.name));
				if (other.props.Count == 0) other.killed = true;
			}
		}
	}

	/// <summary>The ease curves: each family's "in" curve, with out and in-out made from it.</summary>
	static class EaseCurves
	{
		public static float Evaluate(EaseType type, float t)
		{
			if (type == EaseType.Linear) return t;
			string name = type.ToString();
			if (name.StartsWith("EaseInOut")) return t < 0.5f ? In(name.Substring(9), t * 2f) / 2f : 1f - In(name.Substring(9), 2f - t * 2f) / 2f;
			if (name.StartsWith("EaseOut")) return 1f - In(name.Substring(7), 1f - t);
			return In(name.Substring(6), t);
		}

		static float In(string family, float t)
		{
			switch (family)
			{
				case "Sine": return 1f - (float)Math.Cos(t * Math.PI / 2);
				case "Quad": return t * t;
				case "Cubic": return t * t * t;
				case "Quart": return t * t * t * t;
				case "Quint": return t * t * t * t * t;
				case "Expo": return t <= 0f ? 0f : (float)Math.Pow(2, 10 * t - 10);
				case "Circ": return 1f - (float)Math.Sqrt(Math.Max(0f, 1f - t * t));
				case "Back": return 2.70158f * t * t * t - 1.70158f * t * t;
				case "Elastic":
					if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
					return -(float)(Math.Pow(2, 10 * t - 10) * Math.Sin((t * 10 - 10.75) * (2 * Math.PI / 3)));
				case "Bounce": return 1f - BounceOut(1f - t);
			}
			return t;
		}

		static float BounceOut(float t)
		{
			const float n = 7.5625f, d = 2.75f;
			if (t < 1f / d) return n * t * t;
			if (t < 2f / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
			if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
			t -= 2.625f / d;
			return n * t * t + 0.984375f;
		}
	}
}
