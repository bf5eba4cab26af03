// Stand-in for the Unity engine (UnityEngine): MonoBehaviour (lifecycle, Invoke, coroutines) and SendMessage by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Runs MonoBehaviour messages by name: OnEnable and OnDisable are raised by Sync when the
	/// awake, enabled, not destroyed, non-asset and active-in-hierarchy state changes, and Awake
	/// through DoAwake. Invoke calls and coroutines are handed to EngineLoop, and a message whose
	/// method returns an IEnumerator is started as a coroutine. Messages looks methods up by
	/// reflection, with per-type caching, and picks the one-parameter overload that takes the
	/// argument or else the parameterless one, for SendMessage-style delivery to an object, its
	/// children or its parents.
	/// </summary>
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator root;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		internal int waitFrame;
		internal float waitUntil;
		internal Coroutine waitFor;
		internal Coroutine() { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_awoken, m_started, m_onEnabled, m_registered;

		// OnEnable/OnDisable follow "awake, enabled and active in the scene".
		internal void Sync()
		{
			bool want = m_awoken && m_enabled && !m_destroyed && m_gameObject != null && !m_gameObject.m_asset && m_gameObject.activeInHierarchy;
			if (want == m_onEnabled) return;
			m_onEnabled = want;
			Call(want ? "OnEnable" : "OnDisable");
		}
		internal void DoAwake() { m_awoken = true; Call("Awake"); }

		internal void Call(string method)
		{
			MethodInfo m = Messages.Find0(GetType(), method);
			if (m == null) return;
			try
			{
				object r = m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
				if (r is IEnumerator) StartCoroutine((IEnumerator)r);
			}
			catch (Exception e) { EngineLoop.Report(e, this, method); }
		}

		public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineLoop.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { EngineLoop.CancelInvoke(this, null); }
		public void CancelInvoke(string methodName) { EngineLoop.CancelInvoke(this, methodName); }
		public bool IsInvoking() { return EngineLoop.IsInvoking(this, null); }
		public bool IsInvoking(string methodName) { return EngineLoop.IsInvoking(this, methodName); }

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartByName(methodName, false, null); }
		public Coroutine StartCoroutine(string methodName, object value) { return StartByName(methodName, true, value); }
		Coroutine StartByName(string methodName, bool hasArg, object value)
		{
			object[] args;
			MethodInfo m = Messages.Pick(GetType(), methodName, hasArg, value, true, out args);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			IEnumerator e;
			try { e = (IEnumerator)m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null); }
			catch (Exception ex) { EngineLoop.Report(ex, this, methodName); return null; }
			return EngineLoop.StartCoroutine(this, e, methodName);
		}
		public void StopCoroutine(string methodName) { EngineLoop.StopCoroutines(this, c => c.name == methodName); }
		public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutines(this, c => c.root == routine); }
		public void StopCoroutine(Coroutine routine) { EngineLoop.StopCoroutines(this, c => c == routine); }
		public void StopAllCoroutines() { EngineLoop.StopCoroutines(this, c => true); }
	}

	// Finding methods by name (public, private and base-class ones) and SendMessage.
	static class Messages
	{
		static readonly Dictionary<(Type, string), MethodInfo[]> s_methods = new Dictionary<(Type, string), MethodInfo[]>();

		static MethodInfo[] All(Type type, string name)
		{
			MethodInfo[] r;
			if (s_methods.TryGetValue((type, name), out r)) return r;
			var list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1
						&& !list.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition() || SameSignature(x, m)))
						list.Add(m);
			return s_methods[(type, name)] = list.ToArray();
		}
		static bool SameSignature(MethodInfo a, MethodInfo b)
		{
			ParameterInfo[] x = a.GetParameters(), y = b.GetParameters();
			return x.Length == y.Length && (x.Length == 0 || x[0].ParameterType == y[0].ParameterType);
		}

		internal static MethodInfo Find0(Type type, string name)
		{
			foreach (MethodInfo m in All(type, name)) if (m.GetParameters().Length == 0) return m;
			return null;
		}

		// With an argument: the one-parameter method whose parameter takes it (most specific type first), else the
		// parameterless one. Without: the parameterless one.
		internal static MethodInfo Pick(Type type, string name, bool hasArg, object arg, bool coroutine, out object[] args)
		{
			args = null;
			MethodInfo best = null, none = null;
			Type bestType = null;
			foreach (MethodInfo m in All(type, name))
			{
				if (coroutine && m.ReturnType != typeof(IEnumerator)) continue;
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0) { if (none == null) none = m; continue; }
				Type pt = ps[0].ParameterType;
				if (!hasArg || !Accepts(pt, arg)) continue;
				if (best == null || (bestType.IsAssignableFrom(pt) && pt != bestType) || (arg != null && pt == arg.GetType())) { best = m; bestType = pt; }
			}
			if (best != null)
			{
				args = new object[] { Convert(bestType, arg) };
				return best;
			}
			return none;
		}
		static bool Accepts(Type pt, object arg)
		{
			if (arg == null) return !pt.IsValueType || Nullable.GetUnderlyingType(pt) != null;
			if (pt.IsInstanceOfType(arg)) return true;
			return pt.IsPrimitive && arg.GetType().IsPrimitive && pt != typeof(bool) && arg.GetType() != typeof(bool);
		}
		static object Convert(Type pt, object arg)
		{
			return arg != null && !pt.IsInstanceOfType(arg) ? System.Convert.ChangeType(arg, pt, System.Globalization.CultureInfo.InvariantCulture) : arg;
		}

		// mode 0: the object; 1: the object and its children (Broadcast); 2: the object and its parents (Upwards).
		internal static void Send(GameObject go, string name, bool hasArg, object arg, SendMessageOptions options, int mode)
		{
			go.CheckAlive();
			var targets = new List<GameObject>();
			if (mode == 1) Below(go, targets);
			else for (Transform t = go.m_transform; t != null && (mode == 2 || t == go.m_transform); t = t.m_parent) targets.Add(t.m_gameObject);
			int received = 0;
			foreach (GameObject g in targets)
			{
				if (g.m_destroyed || !g.activeInHierarchy) continue;
				foreach (Component c in g.m_components.ToArray())
				{
					if (!(c is MonoBehaviour) || c.m_destroyed) continue;
					object[] args;
					MethodInfo m = Pick(c.GetType(), name, hasArg, arg, false, out args);
					if (m == null) continue;
					received++;
					try
					{
						object r = m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
						if (r is IEnumerator) ((MonoBehaviour)c).StartCoroutine((IEnumerator)r);
					}
					catch (Exception e) { EngineLoop.Report(e, c, name); }
				}
			}
			if (received == 0 && options == SendMessageOptions.RequireReceiver && go.activeInHierarchy)
				Debug.LogError("SendMessage " + name + " has no receiver!");
		}
		static void Below(GameObject g, List<GameObject> r)
		{
			r.Add(g);
			foreach (Transform c in g.m_transform.m_children.ToArray()) Below(c.m_gameObject, r);
		}
	}
}
