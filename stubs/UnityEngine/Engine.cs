// Stand-in for the Unity engine (UnityEngine): the player loop (EngineLoop), Time, Debug, PlayerPrefs, Screen, Resources,
// Application, Input, Camera and WWW.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class EngineLoop
	{
		internal static readonly List<GameObject> s_objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		internal static readonly List<MonoBehaviour> s_pendingStart = new List<MonoBehaviour>();
		internal static readonly List<Object> s_pendingDestroy = new List<Object>();
		internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<Invocation> s_invokes = new List<Invocation>();
		internal static string s_pendingLevel;
		static readonly Dictionary<string, int> s_levelNumbers = new Dictionary<string, int>();
		static double s_fixedAccumulator;
		static long s_invokeSeq;

		class Invocation { public MonoBehaviour owner; public string name; public float due, rate; public long seq; public bool cancelled; }

		public static event Action BeforeUpdate;
		public static event Action AfterUpdate;
		public static event Action Resetting;

		// One frame of dt seconds of real time, in the order of the contract.
		public static void Step(float dt)
		{
			Compact();
			Time.Advance(dt);
			Input.Settle();
			Raise(BeforeUpdate);
			RunStarts();
			s_fixedAccumulator += Time.deltaTime;
			while (s_fixedAccumulator >= Time.fixedDeltaTime - 1e-6)
			{
				s_fixedAccumulator -= Time.fixedDeltaTime;
				float d = Time.deltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				CallAll("FixedUpdate");
				Physics2D.Step(Time.fixedDeltaTime);
				Time.deltaTime = d;
			}
			CallAll("Update");
			RunInvokes();
			RunCoroutines();
			Raise(AfterUpdate);
			CallAll("LateUpdate");
			RunDestroys();
			if (s_pendingLevel != null) LoadLevelNow();
			PlayerPrefs.Flush();
		}

		// A fresh start: every scene object gone (no messages), schedules cleared, Time/Input/Application/Resources reset.
		public static void Reset()
		{
			Raise(Resetting);
			foreach (GameObject g in s_objects)
			{
				if (g.m_asset) continue;
				g.m_destroyed = true;
				foreach (Component c in g.m_components) c.m_destroyed = true;
			}
			s_objects.Clear(); s_behaviours.Clear(); s_pendingStart.Clear(); s_pendingDestroy.Clear();
			s_coroutines.Clear(); s_invokes.Clear();
			s_pendingLevel = null;
			s_fixedAccumulator = 0;
			Time.Reset();
			Input.Reset();
			Application.loadedLevelName = "";
			Application.loadedLevel = 0;
			Application.quitRequested = false;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Resources.Clear();
			PlayerPrefs.Forget();
		}

		static void Raise(Action a)
		{
			if (a == null) return;
			foreach (Action d in a.GetInvocationList())
			{
				try { d(); }
				catch (Exception e) { Report(e, d.Target ?? d.Method.DeclaringType, d.Method.Name); }
			}
		}

		internal static void Report(Exception e, object script, string method)
		{
			if (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
			string at = null;
			if (e.StackTrace != null) { at = e.StackTrace.Split('\n')[0].Trim(); }
			Type t = script as Type ?? (script != null ? script.GetType() : null);
			Console.WriteLine("Exception: " + e.GetType().Name + ": " + Debug.OneLine(e.Message) + " (in " + (t != null ? t.Name + "." : "") + method
				+ (at != null ? "; " + at : "") + ")");
		}

		internal static IEnumerable<GameObject> LiveObjects()
		{
			for (int i = 0; i < s_objects.Count; i++)
			{
				GameObject g = s_objects[i];
				if (!g.m_destroyed && !g.m_asset) yield return g;
			}
		}

		static void Compact()
		{
			s_objects.RemoveAll(g => g.m_destroyed || g.m_asset);
			s_behaviours.RemoveAll(b => b.m_destroyed || b.m_gameObject.m_asset);
		}

		internal static void Register(MonoBehaviour b, bool awake)
		{
			if (b.m_registered) return;
			b.m_registered = true;
			s_behaviours.Add(b);
			s_pendingStart.Add(b);
			if (awake) { b.DoAwake(); b.Sync(); }
		}

		// A tree made by Instantiate joins the scene: Awake/OnEnable for what is active.
		internal static void AddToScene(GameObject root)
		{
			var all = new List<GameObject>();
			Below(root, all);
			foreach (GameObject g in all)
			{
				g.m_asset = false;
				s_objects.Add(g);
				foreach (Component c in g.m_components)
					if (c is MonoBehaviour) { ((MonoBehaviour)c).m_registered = true; s_behaviours.Add((MonoBehaviour)c); s_pendingStart.Add((MonoBehaviour)c); }
			}
			Refresh(root);
		}

		internal static void MakeAsset(GameObject root)
		{
			var all = new List<GameObject>();
			Below(root, all);
			foreach (GameObject g in all) g.m_asset = true;
		}

		static void Below(GameObject g, List<GameObject> r)
		{
			r.Add(g);
			foreach (Transform c in g.m_transform.m_children.ToArray()) Below(c.m_gameObject, r);
		}

		// After a change of activity: deferred Awake, then OnEnable/OnDisable; coroutines stop on deactivation.
		internal static void Refresh(GameObject root)
		{
			if (root.m_asset) return;
			var all = new List<GameObject>();
			Below(root, all);
			foreach (GameObject g in all)
			{
				if (g.m_destroyed || g.m_asset) continue;
				bool active = g.activeInHierarchy;
				foreach (Component c in g.m_components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null || b.m_destroyed) continue;
					if (active && !b.m_awoken) b.DoAwake();
					b.Sync();
					if (!g.activeInHierarchy) StopCoroutines(b, x => true);
				}
			}
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.m_destroyed && b.m_enabled && b.m_awoken && !b.m_gameObject.m_asset && b.m_gameObject.activeInHierarchy;
		}

		static void RunStarts()
		{
			for (int pass = 0; pass < 100 && s_pendingStart.Count > 0; pass++)
			{
				MonoBehaviour[] list = s_pendingStart.ToArray();
				bool any = false;
				foreach (MonoBehaviour b in list)
				{
					if (b.m_destroyed) { s_pendingStart.Remove(b); continue; }
					if (!Runs(b)) continue;
					s_pendingStart.Remove(b);
					b.m_started = true;
					any = true;
					b.Call("Start");
				}
				if (!any) break;
			}
		}

		static void CallAll(string method)
		{
			foreach (MonoBehaviour b in s_behaviours.ToArray())
				if (b.m_started && Runs(b) && Messages.Find0(b.GetType(), method) != null) b.Call(method);
		}

		// Invoke / InvokeRepeating, on game time.
		internal static void AddInvoke(MonoBehaviour owner, string name, float time, float rate)
		{
			s_invokes.Add(new Invocation { owner = owner, name = name, due = Time.time + time, rate = rate, seq = ++s_invokeSeq });
		}
		internal static void CancelInvoke(MonoBehaviour owner, string name)
		{
			foreach (Invocation i in s_invokes) if (i.owner == (object)owner && (name == null || i.name == name)) i.cancelled = true;
		}
		internal static bool IsInvoking(MonoBehaviour owner, string name)
		{
			foreach (Invocation i in s_invokes) if (!i.cancelled && i.owner == (object)owner && (name == null || i.name == name)) return true;
			return false;
		}
		static void RunInvokes()
		{
			List<Invocation> due = s_invokes.FindAll(i => !i.cancelled && i.due <= Time.time);
			due.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.seq.CompareTo(b.seq));
			foreach (Invocation i in due)
			{
				while (!i.cancelled && i.due <= Time.time)
				{
					if (i.owner.m_destroyed) { i.cancelled = true; break; }
					if (i.rate > 0f) i.due += i.rate; else i.cancelled = true;
					System.Reflection.MethodInfo m = Messages.Find0(i.owner.GetType(), i.name);
					if (m == null) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.name + " couldn't be called.");
					else i.owner.Call(i.name);
				}
			}
			s_invokes.RemoveAll(i => i.cancelled);
		}

		// Coroutines: run at once up to the first yield; then null waits a frame, WaitForSeconds game time, a Coroutine its end.
		internal static Coroutine StartCoroutine(MonoBehaviour owner, System.Collections.IEnumerator routine, string name)
		{
			if (routine == null) return null;
			if (owner.m_gameObject == null || !owner.m_gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = owner, name = name, root = routine };
			c.stack.Push(routine);
			s_coroutines.Add(c);
			Advance(c);
			return c;
		}
		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
		{
			foreach (Coroutine c in s_coroutines) if (c.owner == (object)owner && which(c)) c.done = true;
		}
		static void Advance(Coroutine c)
		{
			while (true)
			{
				System.Collections.IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(e, c.owner, c.name ?? RoutineName(c.root)); c.done = true; return; }
				if (c.done) return;
				if (!more)
				{
					c.stack.Pop();
					if (c.stack.Count == 0) { c.done = true; return; }
					continue;
				}
				object y = top.Current;
				c.waitFrame = Time.frameCount; c.waitUntil = 0f; c.waitFor = null;
				// Any yielded value other than an IEnumerator, WaitForSeconds or Coroutine (a
				// WaitForEndOfFrame, for example) only waits one frame here, while Unity resumes
				// such waits at their own points, such as the end of the frame.
				if (y is System.Collections.IEnumerator) { c.stack.Push((System.Collections.IEnumerator)y); continue; }
				if (y is WaitForSeconds) c.waitUntil = Time.time + ((WaitForSeconds)y).m_Seconds;
				else if (y is Coroutine) c.waitFor = (Coroutine)y;
				return;
			}
		}
		static string RoutineName(System.Collections.IEnumerator e)
		{
			string n = e.GetType().Name;
			int a = n.IndexOf('<'), b = n.IndexOf('>');
			return a >= 0 && b > a ? n.Substring(a + 1, b - a - 1) : n;
		}
		static void RunCoroutines()
		{
			foreach (Coroutine c in s_coroutines.ToArray())
			{
				if (c.done) continue;
				if (c.owner.m_destroyed) { c.done = true; continue; }
				if (Time.frameCount > c.waitFrame && Time.time >= c.waitUntil && (c.waitFor == null || c.waitFor.done)) Advance(c);
			}
			s_coroutines.RemoveAll(c => c.done);
		}

		// End of frame: due Destroy calls (OnDisable, OnDestroy, then Unity-null).
		static void RunDestroys()
		{
			for (int pass = 0; pass < 100; pass++)
			{
				List<Object> due = s_pendingDestroy.FindAll(o => o.m_destroyAt <= Time.time);
				if (due.Count == 0) break;
				s_pendingDestroy.RemoveAll(o => o.m_destroyAt <= Time.time);
				foreach (Object o in due) if (!o.m_destroyed) DestroyNow(o);
			}
		}

		internal static void DestroyNow(Object o)
		{
			s_pendingDestroy.Remove(o);
			GameObject g = o as GameObject;
			if (g != null)
			{
				var all = new List<GameObject>();
				Below(g, all);
				foreach (GameObject x in all)
					foreach (Component c in x.m_components.ToArray()) if (c is MonoBehaviour && !x.m_asset) Disable((MonoBehaviour)c);
				foreach (GameObject x in all)
					foreach (Component c in x.m_components.ToArray()) if (c is MonoBehaviour && !x.m_asset && ((MonoBehaviour)c).m_awoken) ((MonoBehaviour)c).Call("OnDestroy");
				if (g.m_transform.m_parent != null) g.m_transform.m_parent.m_children.Remove(g.m_transform);
				g.m_transform.m_parent = null;
				foreach (GameObject x in all)
				{
					x.m_destroyed = true;
					foreach (Component c in x.m_components) c.m_destroyed = true;
				}
				return;
			}
			Component comp = o as Component;
			if (comp != null)
			{
				if (comp is Transform) { Debug.LogError("Destroying the transform component is not permitted."); return; }
				MonoBehaviour b = comp as MonoBehaviour;
				if (b != null && !b.m_gameObject.m_asset) { Disable(b); if (b.m_awoken) b.Call("OnDestroy"); }
				comp.m_gameObject.m_components.Remove(comp);
			}
			o.m_destroyed = true;
		}
		static void Disable(MonoBehaviour b)
		{
			if (b.m_onEnabled) { b.m_onEnabled = false; b.Call("OnDisable"); }
		}

		// Application.LoadLevel at the end of the frame: drop what is not kept, have the host build the scene, tell the kept ones.
		static void LoadLevelNow()
		{
			string level = s_pendingLevel;
			s_pendingLevel = null;
			var kept = new List<GameObject>();
			foreach (GameObject g in new List<GameObject>(LiveObjects()))
			{
				if (g.m_destroyed || g.m_transform.m_parent != null) continue;
				if (g.m_kept) kept.Add(g); else DestroyNow(g);
			}
			int n;
			if (!s_levelNumbers.TryGetValue(level, out n)) s_levelNumbers[level] = n = s_levelNumbers.Count;
			Application.loadedLevelName = level;
			Application.loadedLevel = n;
			Time.levelLoadTime = Time.time;
			if (Application.SceneBuilder != null) Application.SceneBuilder(level);
			foreach (GameObject g in kept)
				if (!g.m_destroyed) g.BroadcastMessage("OnLevelWasLoaded", n, SendMessageOptions.DontRequireReceiver);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		static float s_timeScale = 1f;
		public static float timeScale { get { return s_timeScale; } set { s_timeScale = Math.Max(0f, value); } }
		internal static float levelLoadTime;
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }

		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			unscaledTime += dt;
			// Real time since startup is the sum of the stepped dt values, not the wall clock
			// Unity reads, so it stands still between Step calls.
			realtimeSinceStartup += dt;
			deltaTime = dt * s_timeScale;
			time += deltaTime;
		}
		internal static void Reset()
		{
			time = deltaTime = unscaledTime = unscaledDeltaTime = realtimeSinceStartup = levelLoadTime = 0f;
			frameCount = 0;
			s_timeScale = 1f;
			fixedDeltaTime = 0.02f;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Write("", message); }
		/// <summary>
		/// The context object is ignored in this stub; Unity uses it to link the message to that
		/// object in the editor.
		/// </summary>
		public static void Log(object message, Object context) { Write("", message); }
		public static void LogWarning(object message) { Write("LogWarning: ", message); }
		public static void LogWarning(object message, Object context) { Write("LogWarning: ", message); }
		public static void LogError(object message) { Write("LogError: ", message); }
		public static void LogError(object message, Object context) { Write("LogError: ", message); }
		/// <summary>
		/// Only the exception's type name and message are written here, unlike Unity, which logs
		/// the whole exception with its stack trace.
		/// </summary>
		public static void LogException(Exception e) { Write("LogError: ", e.GetType().Name + ": " + e.Message); }
		static void Write(string prefix, object message)
		{
			string s = message == null ? "Null" : System.Convert.ToString(message, CultureInfo.InvariantCulture);
			Console.WriteLine(prefix + OneLine(s));
		}
		internal static string OneLine(string s) { return s == null ? "" : s.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' '); }
	}

	// Values kept in DataFolder/playerprefs.txt (loaded on first use after DataFolder is set; written by Save, and at the end
	// of a frame or a reset when something changed, as the device keeps them when the game closes).
	public static class PlayerPrefs
	{
		public static string DataFolder;
		static Dictionary<string, object> s_values;
		static string s_loadedFrom;

		static bool s_changed;

		internal static void Forget() { Flush(); s_values = null; }
		internal static void Flush() { if (s_changed) Save(); }

		static Dictionary<string, object> Values
		{
			get
			{
				if (s_values != null && s_loadedFrom == DataFolder) return s_values;
				s_values = new Dictionary<string, object>();
				s_loadedFrom = DataFolder;
				string file = FilePath;
				if (file != null && File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
					{
						string[] p = line.Split('\t');
						if (p.Length != 3) continue;
						string key = Unescape(p[1]), v = Unescape(p[2]);
						if (p[0] == "i") s_values[key] = int.Parse(v, CultureInfo.InvariantCulture);
						else if (p[0] == "f") s_values[key] = float.Parse(v, CultureInfo.InvariantCulture);
						else s_values[key] = v;
					}
				return s_values;
			}
		}
		static string FilePath { get { return string.IsNullOrEmpty(DataFolder) ? null : Path.Combine(DataFolder, "playerprefs.txt"); } }
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 >= s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return b.ToString();
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void SetInt(string key, int value) { Values[key] = value; s_changed = true; }
		public static void SetFloat(string key, float value) { Values[key] = value; s_changed = true; }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; s_changed = true; }
		public static void DeleteKey(string key) { Values.Remove(key); s_changed = true; }
		public static void DeleteAll() { Values.Clear(); s_changed = true; }
		public static void Save()
		{
			s_changed = false;
			string file = FilePath;
			if (file == null) return;
			var b = new StringBuilder();
			var keys = new List<string>(Values.Keys);
			keys.Sort(StringComparer.Ordinal);
			foreach (string k in keys)
			{
				object v = s_values[k];
				string kind = v is int ? "i" : v is float ? "f" : "s";
				string text = v is float ? ((float)v).ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(v, CultureInfo.InvariantCulture);
				b.Append(kind).Append('\t').Append(Escape(k)).Append('\t').Append(Escape(text)).Append('\n');
			}
			Directory.CreateDirectory(DataFolder);
			string tmp = file + ".tmp";
			File.WriteAllText(tmp, b.ToString());
			File.Move(tmp, file, true);
		}
		// For the host's "prefs" command: every key with its value, sorted by key.
		public static SortedDictionary<string, object> Entries() { return new SortedDictionary<string, object>(Values, StringComparer.Ordinal); }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is always 1280 by 720 in this stub, whatever the device; Unity gives the real
		/// size of the window or display.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	// Resources.Load: what Provider (the game's Assets table) gives for a path, else a blank placeholder; cached per path.
	public static class Resources
	{
		public static Func<string, Object> Provider;
		static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
		internal static void Clear() { s_cache.Clear(); }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type)
		{
			string key = type.FullName + "|" + path;
			Object o;
			if (s_cache.TryGetValue(key, out o) && o) return o;
			// Unity gives null when there is no asset of the asked type at the path; this stub
			// falls back to Blank instead, so a missing asset usually comes back as a named
			// placeholder rather than null.
			o = Fit(Provider != null ? Provider(path) : null, type) ?? Blank(path, type);
			s_cache[key] = o;
			return o;
		}
		static Object Fit(Object o, Type type)
		{
			if (!o) return null;
			if (type.IsInstanceOfType(o)) return o;
			if (o is GameObject && typeof(Component).IsAssignableFrom(type)) { Component c = ((GameObject)o).GetComponent(type); return c ? c : null; }
			return null;
		}
		static Object Blank(string path, Type type)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (type == typeof(Object) || type == typeof(GameObject)) return GameObject.NewAsset(name, true);
			if (typeof(Component).IsAssignableFrom(type)) { Component c = GameObject.NewAsset(name, true).GetComponent(type); return c ? c : null; }
			if (type.IsAbstract) return null;
			Object o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

	public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

	public static class Application
	{
		// The in-process service stand-ins are "reachable"; a test may set NotReachable.
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		// Set by the host: builds the named scene's objects.
		public static Action<string> SceneBuilder;
		public static bool quitRequested;
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; }
		public static bool isPlaying { get { return true; } }
		/// <summary>
		/// These are fixed to a mobile Android player here; in Unity they report the platform the
		/// game is actually running on.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static bool isMobilePlatform { get { return true; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static void LoadLevel(string name) { EngineLoop.s_pendingLevel = name; }
		/// <summary>
		/// Quit only sets quitRequested here, which Reset clears, and the process goes on, unlike a
		/// Unity player, which closes.
		/// </summary>
		public static void Quit() { quitRequested = true; }
	}

	public enum KeyCode { None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Menu = 319, Mouse0 = 323 }
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public struct Touch
	{
		public int fingerId { get; internal set; }
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
		public float deltaTime { get; internal set; }
		public int tapCount { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	// One finger and the keys, fed by the host/tests and settled at the start of each frame.
	public static class Input
	{
		static bool s_down, s_beginPending, s_endPending, s_active;
		static Vector2 s_raw, s_last;
		static Touch s_touch;
		static readonly HashSet<KeyCode> s_keysPending = new HashSet<KeyCode>(), s_keysDown = new HashSet<KeyCode>();

		public static void BeginTouch(Vector2 screenPos) { s_raw = screenPos; s_down = true; s_beginPending = true; s_endPending = false; }
		public static void MoveTouch(Vector2 screenPos) { s_raw = screenPos; }
		public static void EndTouch() { if (s_down) s_endPending = true; s_down = false; }
		public static void PressKey(KeyCode key) { s_keysPending.Add(key); }

		internal static void Settle()
		{
			s_keysDown.Clear();
			s_keysDown.UnionWith(s_keysPending);
			s_keysPending.Clear();
			if (s_beginPending)
			{
				s_beginPending = false;
				s_active = true;
				s_touch = new Touch { position = s_raw, deltaPosition = Vector2.zero, phase = TouchPhase.Began, tapCount = 1, deltaTime = Time.unscaledDeltaTime };
			}
			else if (s_active && s_touch.phase == TouchPhase.Ended) s_active = false;
			else if (s_active)
			{
				bool end = s_endPending;
				s_endPending = false;
				Vector2 d = s_raw - s_last;
				s_touch = new Touch { position = s_raw, deltaPosition = d, tapCount = 1, deltaTime = Time.unscaledDeltaTime,
					phase = end ? TouchPhase.Ended : (d.sqrMagnitude > 0f ? TouchPhase.Moved : TouchPhase.Stationary) };
			}
			s_last = s_raw;
		}
		internal static void Reset()
		{
			s_down = s_beginPending = s_endPending = s_active = false;
			s_keysPending.Clear(); s_keysDown.Clear();
			s_touch = new Touch();
		}

		/// <summary>
		/// At most one touch exists in this stub; Unity reports every finger on the screen.
		/// </summary>
		public static int touchCount { get { return s_active ? 1 : 0; } }
		public static Touch GetTouch(int index)
		{
			if (index != 0 || !s_active) throw new ArgumentException("Index out of bounds.");
			return s_touch;
		}
		public static Touch[] touches { get { return s_active ? new[] { s_touch } : new Touch[0]; } }
		public static bool GetKeyDown(KeyCode key) { return s_keysDown.Contains(key); }
		/// <summary>
		/// GetKey is true only in the frame after PressKey, the same as GetKeyDown, unlike Unity,
		/// where it stays true for as long as the key is held; this stub has no key release.
		/// </summary>
		public static bool GetKey(KeyCode key) { return s_keysDown.Contains(key); }
		/// <summary>
		/// Only button 0 is backed, by the single touch, and any other button reads false here,
		/// while Unity reads the real mouse buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && s_active && s_touch.phase == TouchPhase.Began; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && s_active && s_touch.phase == TouchPhase.Ended; }
		public static bool GetMouseButton(int button) { return button == 0 && s_active && s_touch.phase != TouchPhase.Ended; }
		public static Vector3 mousePosition { get { return s_active ? (Vector3)s_touch.position : (Vector3)s_last; } }
	}

	// An orthographic camera: screen and world are plain arithmetic around its position.
	public class Camera : Behaviour
	{
		public Camera()
		{
			if (m_gameObject != null && m_gameObject.m_transform.m_localPosition == Vector3.zero) m_gameObject.m_transform.m_localPosition = new Vector3(0, 0, -10);
		}
		public static Camera main
		{
			get
			{
				foreach (GameObject g in EngineLoop.LiveObjects())
				{
					if (g.tag != "MainCamera" || !g.activeInHierarchy) continue;
					foreach (Component c in g.m_components) if (c is Camera && ((Camera)c).m_enabled) return (Camera)c;
				}
				return null;
			}
		}
		public bool orthographic { get; set; } = true;
		public float orthographicSize { get; set; } = 5f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public Color backgroundColor { get; set; }
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }
		float Unit { get { return 2f * orthographicSize / Screen.height; } }
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * Unit, c.y + (p.y - Screen.height / 2f) * Unit, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3((w.x - c.x) / Unit + Screen.width / 2f, (w.y - c.y) / Unit + Screen.height / 2f, w.z - c.z);
		}
	}

	// No network here: every request is done at once, with an error and no data.
	public class WWW : IDisposable
	{
		public WWW(string url) { this.url = url; }
		public string url { get; private set; }
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public string error { get { return "Could not resolve host: no network"; } }
		public string text { get { return ""; } }
		public byte[] bytes { get { return new byte[0]; } }
		public void LoadImageIntoTexture(Texture2D tex) { }
		public void Dispose() { }
	}
}
