// Stand-in for the Unity engine (UnityEngine): Object (Unity's null, Destroy, Instantiate), Component, Behaviour, GameObject, Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int s_nextId;
		readonly int m_id = ++s_nextId;
		string m_name = "";
		internal bool m_destroyed;
		internal float m_destroyAt = -1f;

		public virtual string name { get { return m_name; } set { m_name = value; } }
		public int GetInstanceID() { return m_id; }
		public override string ToString() { return m_destroyed ? "null" : name + " (" + GetType().FullName + ")"; }
		public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && m_destroyed); }
		public override int GetHashCode() { return m_id; }

		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_destroyed; }
		internal void CheckAlive()
		{
			if (m_destroyed) throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
		}
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			return (an || bn) ? (an && bn) : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		// Destroy takes effect at the end of the frame (or of the first frame t seconds of game time later).
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj) || IsAsset(obj)) return;
			float at = Time.time + Math.Max(0f, t);
			if (obj.m_destroyAt < 0f) EngineLoop.s_pendingDestroy.Add(obj);
			else if (obj.m_destroyAt <= at) return;
			obj.m_destroyAt = at;
		}
		public static void DestroyImmediate(Object obj) { if (!IsNull(obj) && !IsAsset(obj)) EngineLoop.DestroyNow(obj); }
		static bool IsAsset(Object obj)
		{
			GameObject g = obj as GameObject ?? (obj is Component ? ((Component)obj).m_gameObject : null);
			if (g == null || !g.m_asset) return false;
			Debug.LogError("Destroying assets is not permitted to avoid data loss.");
			return true;
		}
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target is Component ? ((Component)target).m_gameObject : null);
			if (!IsNull(go) && go.m_transform.parent == null) go.m_kept = true;
		}

		public static Object FindObjectOfType(Type type) { Object[] all = FindObjectsOfType(type); return all.Length > 0 ? all[0] : null; }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
		public static Object[] FindObjectsOfType(Type type)
		{
			var r = new List<Object>();
			foreach (GameObject g in EngineLoop.LiveObjects())
			{
				if (!g.activeInHierarchy) continue;
				if (type.IsInstanceOfType(g)) r.Add(g);
				foreach (Component c in g.m_components) if (type.IsInstanceOfType(c)) r.Add(c);
			}
			return r.ToArray();
		}

		public static Object Instantiate(Object original) { return Clone(original, false, Vector3.zero, Quaternion.identity); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, true, position, rotation); }

		// Copies the whole object tree into the scene: components made with their parameterless constructor, then their fields
		// copied with references inside the tree remapped; then Awake/OnEnable for the active ones.
		static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original is Component ? ((Component)original).m_gameObject : null);
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			if (src == null)
			{
				Object o = (Object)Activator.CreateInstance(original.GetType(), true);
				map[original] = o;
				CopyFields(original, o, typeof(Object), map);
				o.name = original.name + "(Clone)";
				return o;
			}
			GameObject copy = CopyTree(src, map);
			foreach (KeyValuePair<object, object> p in new List<KeyValuePair<object, object>>(map))
				if (p.Key is Component && !(p.Key is Transform && p.Key.GetType() == typeof(Transform)))
					CopyFields(p.Key, p.Value, StopType(p.Key.GetType()), map);
			Transform t = copy.m_transform;
			t.m_localPosition = place ? position : src.m_transform.position;
			t.m_localRotation = place ? rotation : src.m_transform.rotation;
			t.m_localScale = src.m_transform.m_localScale;
			copy.name = src.name + "(Clone)";
			EngineLoop.AddToScene(copy);
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject s, Dictionary<object, object> map)
		{
			var g = new GameObject(s.name, true);
			g.tag = s.tag; g.m_layer = s.m_layer; g.m_active = s.m_active; g.m_blank = s.m_blank;
			map[s] = g;
			foreach (Component c in s.m_components)
			{
				Component n = (c is Transform && c.GetType() == typeof(Transform)) ? g.m_transform : g.AddRaw(c.GetType());
				map[c] = n;
				if (c is Behaviour) ((Behaviour)n).m_enabled = ((Behaviour)c).m_enabled;
			}
			Transform st = s.m_transform, nt = g.m_transform;
			nt.m_localPosition = st.m_localPosition; nt.m_localRotation = st.m_localRotation; nt.m_localScale = st.m_localScale;
			foreach (Transform ch in st.m_children)
			{
				GameObject cg = CopyTree(ch.m_gameObject, map);
				cg.m_transform.m_parent = nt;
				nt.m_children.Add(cg.m_transform);
			}
			return g;
		}

		static Type StopType(Type t)
		{
			if (typeof(MonoBehaviour).IsAssignableFrom(t)) return typeof(MonoBehaviour);
			if (typeof(Transform).IsAssignableFrom(t)) return typeof(Transform);
			if (typeof(Behaviour).IsAssignableFrom(t)) return typeof(Behaviour);
			return typeof(Component);
		}

		static void CopyFields(object from, object to, Type stop, Dictionary<object, object> map)
		{
			// Copies every instance field of the source below the stop type, public or private,
			// with or without SerializeField or NonSerialized. Unity's Instantiate copies only
			// serialized fields, so in a Unity clone a private field that is not serialized keeps
			// its initializer value instead of the source's.
			for (Type t = from.GetType(); t != null && t != stop && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(to, CopyValue(f.GetValue(from), map));
		}

		static object CopyValue(object v, Dictionary<object, object> map)
		{
			if (v == null || v is string || v.GetType().IsValueType || v is Delegate) return v;
			object done;
			if (map.TryGetValue(v, out done)) return done;
			if (v is Object) return v;
			Type t = v.GetType();
			if (t.IsArray)
			{
				Array a = (Array)v, n = Array.CreateInstance(t.GetElementType(), a.Length);
				map[v] = n;
				for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map), i);
				return n;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList l = (IList)v, n = (IList)Activator.CreateInstance(t);
				map[v] = n;
				foreach (object e in l) n.Add(CopyValue(e, map));
				return n;
			}
			// Dictionaries are deep-copied here. Unity does not serialize dictionaries, so a
			// dictionary field in a Unity clone does not take its contents from the source.
			if (v is IDictionary && t.GetConstructor(Type.EmptyTypes) != null)
			{
				IDictionary n = (IDictionary)Activator.CreateInstance(t);
				map[v] = n;
				foreach (DictionaryEntry e in (IDictionary)v) n[CopyValue(e.Key, map)] = CopyValue(e.Value, map);
				return n;
			}
			// [Serializable] classes of the game or the stand-ins are copied field by field, as the engine does.
			#pragma warning disable SYSLIB0050
			if (t.IsSerializable && t.Assembly != typeof(object).Assembly && !t.Assembly.GetName().Name.StartsWith("System"))
#pragma warning restore SYSLIB0050
			{
				object n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
				map[v] = n;
				CopyFields(v, n, typeof(object), map);
				return n;
			}
			return v;
		}
	}

	public class Component : Object
	{
		internal GameObject m_gameObject;
		protected Component() { m_gameObject = GameObject.s_constructing; }

		public GameObject gameObject { get { CheckAlive(); return m_gameObject; } }
		public Transform transform { get { CheckAlive(); return m_gameObject.m_transform; } }
		public override string name
		{
			get { return m_gameObject != null ? m_gameObject.name : base.name; }
			set { if (m_gameObject != null) m_gameObject.name = value; else base.name = value; }
		}
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool CompareTag(string t) { return gameObject.tag == t; }

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T[] GetComponents<T>() where T : Component { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() where T : Component { return gameObject.GetComponentInParent<T>(); }

		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject.SendMessage(methodName, value, options); }
		public void BroadcastMessage(string methodName) { gameObject.BroadcastMessage(methodName); }
		public void BroadcastMessage(string methodName, object value) { gameObject.BroadcastMessage(methodName, value); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { gameObject.BroadcastMessage(methodName, options); }
		public void BroadcastMessage(string methodName, object value, SendMessageOptions options) { gameObject.BroadcastMessage(methodName, value, options); }
		public void SendMessageUpwards(string methodName) { gameObject.SendMessageUpwards(methodName); }
		public void SendMessageUpwards(string methodName, object value) { gameObject.SendMessageUpwards(methodName, value); }
		public void SendMessageUpwards(string methodName, SendMessageOptions options) { gameObject.SendMessageUpwards(methodName, options); }
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { gameObject.SendMessageUpwards(methodName, value, options); }
	}

	public class Behaviour : Component
	{
		internal bool m_enabled = true;
		public bool enabled
		{
			get { return m_enabled; }
			set { if (m_enabled == value) return; m_enabled = value; if (this is MonoBehaviour) ((MonoBehaviour)this).Sync(); }
		}
		public bool isActiveAndEnabled { get { return m_enabled && m_gameObject != null && m_gameObject.activeInHierarchy; } }
	}

	public sealed class GameObject : Object
	{
		internal static GameObject s_constructing;
		internal readonly List<Component> m_components = new List<Component>();
		internal Transform m_transform;
		internal bool m_active = true, m_asset, m_blank, m_kept;
		internal int m_layer;
		string m_tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset, bool blank = false)
		{
			this.name = name;
			m_asset = asset;
			m_blank = blank;
			// A blank object may stand for a UI object, whose transform is a RectTransform.
			AddRaw(blank ? typeof(RectTransform) : typeof(Transform));
			if (!asset) EngineLoop.s_objects.Add(this);
		}
		// A prefab asset: not part of the scene. Blank assets (and their instances) make children and engine components on first use.
		public static GameObject NewAsset(string name, bool blank = false) { return new GameObject(name, true, blank); }

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { CheckAlive(); return m_transform; } }
		/// <summary>
		/// Any string is accepted, and null becomes "Untagged". Unity throws for a tag that is not
		/// defined in the project.
		/// </summary>
		public string tag { get { return m_tag; } set { m_tag = value ?? "Untagged"; } }
		public bool CompareTag(string t) { return m_tag == t; }
		/// <summary>
		/// Any int is stored. Unity accepts only layers 0 to 31 and logs an error otherwise.
		/// </summary>
		public int layer { get { return m_layer; } set { m_layer = value; } }
		public bool activeSelf { get { return m_active; } }
		public bool activeInHierarchy
		{
			get { return m_active && !m_destroyed && !m_asset && (m_transform.m_parent == null || m_transform.m_parent.m_gameObject.activeInHierarchy); }
		}
		public bool isStatic { get; set; }
		public void SetActive(bool value)
		{
			CheckAlive();
			if (m_active == value) return;
			m_active = value;
			EngineLoop.Refresh(this);
		}

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		internal Component AddRaw(Type type)
		{
			GameObject prev = s_constructing;
			s_constructing = this;
			Component c;
			try { c = (Component)Activator.CreateInstance(type, true); }
			finally { s_constructing = prev; }
			c.m_gameObject = this;
			if (c is Transform)
			{
				if (m_transform == null) { m_transform = (Transform)c; m_components.Insert(0, c); }
				else ReplaceTransform((Transform)c);
			}
			else m_components.Add(c);
			return c;
		}

		void ReplaceTransform(Transform n)
		{
			Transform o = m_transform;
			n.m_localPosition = o.m_localPosition; n.m_localRotation = o.m_localRotation; n.m_localScale = o.m_localScale;
			n.m_parent = o.m_parent;
			if (o.m_parent != null) o.m_parent.m_children[o.m_parent.m_children.IndexOf(o)] = n;
			n.m_children.AddRange(o.m_children);
			foreach (Transform c in n.m_children) c.m_parent = n;
			o.m_children.Clear();
			o.m_destroyed = true;
			m_components[m_components.IndexOf(o)] = n;
			m_transform = n;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			CheckAlive();
			// An abstract type is swapped for a concrete one chosen by Concrete. Unity does not
			// add an abstract component type; it logs an error instead.
			if (type.IsAbstract) type = Concrete(type);
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (r.m_Type0 != null && GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			if (typeof(Transform).IsAssignableFrom(type) && m_transform.GetType() == type) return m_transform;
			Component c = AddRaw(type);
			if (!m_asset && c is MonoBehaviour) EngineLoop.Register((MonoBehaviour)c, activeInHierarchy);
			return c;
		}

		static Type Concrete(Type t)
		{
			string n = t == typeof(Collider2D) ? "UnityEngine.BoxCollider2D" : (t == typeof(Renderer) ? "UnityEngine.SpriteRenderer" : null);
			Type c = n != null ? t.Assembly.GetType(n) : null;
			if (c != null) return c;
			foreach (Type x in t.Assembly.GetTypes()) if (!x.IsAbstract && t.IsAssignableFrom(x)) return x;
			return t;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			CheckAlive();
			foreach (Component c in m_components) if (type.IsInstanceOfType(c)) return c;
			// Blank objects make engine (stand-in) components on first use, never a game script.
			if (m_blank && type.Assembly == typeof(GameObject).Assembly && typeof(Component).IsAssignableFrom(type)) return AddComponent(type);
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in m_components) if (c.GetType().Name == type || c.GetType().FullName == type) return c;
			return null;
		}
		public T[] GetComponents<T>() where T : Component
		{
			var r = new List<T>();
			foreach (Component c in m_components) if (c is T) r.Add((T)c);
			return r.ToArray();
		}
		public T GetComponentInChildren<T>() where T : Component { T[] a = GetComponentsInChildren<T>(false); return a.Length > 0 ? a[0] : null; }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component
		{
			var r = new List<T>();
			Collect(this, r, includeInactive);
			return r.ToArray();
		}
		static void Collect<T>(GameObject g, List<T> r, bool includeInactive) where T : Component
		{
			if (!includeInactive && !g.activeInHierarchy) return;
			foreach (Component c in g.m_components) if (c is T) r.Add((T)c);
			foreach (Transform ch in g.m_transform.m_children) Collect(ch.m_gameObject, r, includeInactive);
		}
		public T GetComponentInParent<T>() where T : Component
		{
			for (Transform t = m_transform; t != null; t = t.m_parent)
				foreach (Component c in t.m_gameObject.m_components) if (c is T) return (T)c;
			return null;
		}

		public void SendMessage(string methodName) { Messages.Send(this, methodName, false, null, SendMessageOptions.RequireReceiver, 0); }
		public void SendMessage(string methodName, object value) { Messages.Send(this, methodName, true, value, SendMessageOptions.RequireReceiver, 0); }
		public void SendMessage(string methodName, SendMessageOptions options) { Messages.Send(this, methodName, false, null, options, 0); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Messages.Send(this, methodName, true, value, options, 0); }
		public void BroadcastMessage(string methodName) { Messages.Send(this, methodName, false, null, SendMessageOptions.RequireReceiver, 1); }
		public void BroadcastMessage(string methodName, object value) { Messages.Send(this, methodName, true, value, SendMessageOptions.RequireReceiver, 1); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { Messages.Send(this, methodName, false, null, options, 1); }
		public void BroadcastMessage(string methodName, object value, SendMessageOptions options) { Messages.Send(this, methodName, true, value, options, 1); }
		public void SendMessageUpwards(string methodName) { Messages.Send(this, methodName, false, null, SendMessageOptions.RequireReceiver, 2); }
		public void SendMessageUpwards(string methodName, object value) { Messages.Send(this, methodName, true, value, SendMessageOptions.RequireReceiver, 2); }
		public void SendMessageUpwards(string methodName, SendMessageOptions options) { Messages.Send(this, methodName, false, null, options, 2); }
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { Messages.Send(this, methodName, true, value, options, 2); }

		// Active scene objects only; "a/b" names a child b of an object a ("/a/b": a is a root).
		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			bool rooted = name.StartsWith("/");
			foreach (GameObject g in EngineLoop.LiveObjects())
			{
				if (g.name != parts[parts.Length - 1] || !g.activeInHierarchy) continue;
				Transform t = g.m_transform;
				bool ok = true;
				for (int i = parts.Length - 2; i >= (rooted ? 1 : 0) && ok; i--)
				{
					t = t.m_parent;
					ok = t != null && t.m_gameObject.name == parts[i];
				}
				if (ok && (!rooted || t.m_parent == null)) return g;
			}
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject g in EngineLoop.LiveObjects()) if (g.m_tag == tag && g.activeInHierarchy) return g;
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var r = new List<GameObject>();
			foreach (GameObject g in EngineLoop.LiveObjects()) if (g.m_tag == tag && g.activeInHierarchy) r.Add(g);
			return r.ToArray();
		}
	}

	public enum Space { World = 0, Self = 1 }

	public class Transform : Component, IEnumerable
	{
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();
		internal Vector3 m_localPosition;
		internal Quaternion m_localRotation = Quaternion.identity;
		internal Vector3 m_localScale = Vector3.one;

		protected internal Transform() { }

		public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
		public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value; } }
		public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }
		public Vector3 position
		{
			get { return m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition); }
			set { m_localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
			set { m_localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}
		public Vector3 lossyScale { get { return m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale); } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return m_localRotation.eulerAngles; } set { m_localRotation = Quaternion.Euler(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 l = m_localPosition + m_localRotation * Vector3.Scale(m_localScale, p);
			return m_parent == null ? l : m_parent.TransformPoint(l);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(m_localRotation) * ((m_parent == null ? p : m_parent.InverseTransformPoint(p)) - m_localPosition);
			return new Vector3(Div(l.x, m_localScale.x), Div(l.y, m_localScale.y), Div(l.z, m_localScale.z));
		}
		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(Vector3 translation, Space relativeTo) { position += relativeTo == Space.Self ? TransformDirection(translation) : translation; }
		public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulers);
			if (relativeTo == Space.Self) m_localRotation = m_localRotation * q; else rotation = q * rotation;
		}
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.Self) m_localRotation = m_localRotation * Quaternion.AngleAxis(angle, axis);
			else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}

		public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
		public void SetParent(Transform p) { SetParent(p, true); }
		/// <summary>
		/// Unity logs an error and refuses to parent a scene object under a transform of a prefab
		/// asset. This stub instead makes the object part of that asset.
		/// </summary>
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (IsNull(p)) p = null;
			if (p == m_parent) return;
			for (Transform t = p; t != null; t = t.m_parent) if (t == this) return;
			Vector3 wp = position, ws = lossyScale;
			Quaternion wr = rotation;
			if (m_parent != null) m_parent.m_children.Remove(this);
			m_parent = p;
			if (p != null) p.m_children.Add(this);
			if (worldPositionStays)
			{
				position = wp; rotation = wr;
				Vector3 ps = p == null ? Vector3.one : p.lossyScale;
				m_localScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
			}
			// A scene object parented under an asset becomes part of that asset.
			if (p != null && p.m_gameObject.m_asset && !m_gameObject.m_asset) EngineLoop.MakeAsset(m_gameObject);
			else if (!m_gameObject.m_asset) EngineLoop.Refresh(m_gameObject);
		}
		public Transform root { get { Transform t = this; while (t.m_parent != null) t = t.m_parent; return t; } }
		public int childCount { get { return m_children.Count; } }
		public Transform GetChild(int index)
		{
			// On a blank object, missing children are created up to the index. Unity throws for
			// any index that is out of range.
			if (m_gameObject.m_blank) while (m_children.Count <= index) BlankChild("child" + m_children.Count);
			if (index < 0 || index >= m_children.Count) throw new UnityException("Transform child out of bounds");
			return m_children[index];
		}
		// Finds a child by name (inactive ones too); "a/b" walks down.
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.m_children) if (c.m_gameObject.name == part) { next = c; break; }
				// Unity's Find returns null for a missing child. On a blank object, this stub
				// creates a child with that name.
				if (next == null && t.m_gameObject.m_blank) next = t.BlankChild(part);
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string name) { return Find(name); }
		Transform BlankChild(string n)
		{
			GameObject g = new GameObject(n, m_gameObject.m_asset, true);
			g.m_layer = m_gameObject.m_layer;
			g.m_transform.SetParent(this, false);
			return g.m_transform;
		}
		public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.m_parent) if (t == p) return true; return false; }
		public void DetachChildren() { foreach (Transform c in m_children.ToArray()) c.SetParent(null, true); }
		/// <summary>
		/// A root transform gives 0 here. Unity gives its index among the scene's root objects.
		/// </summary>
		public int GetSiblingIndex() { return m_parent == null ? 0 : m_parent.m_children.IndexOf(this); }
		/// <summary>
		/// A root transform is left where it is. Unity reorders it among the scene's root objects.
		/// </summary>
		public void SetSiblingIndex(int i)
		{
			if (m_parent == null) return;
			m_parent.m_children.Remove(this);
			m_parent.m_children.Insert(Math.Max(0, Math.Min(i, m_parent.m_children.Count)), this);
		}
		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
		public IEnumerator GetEnumerator() { return m_children.ToArray().GetEnumerator(); }
	}

	public class UnityException : Exception { public UnityException(string message) : base(message) { } }
	public class MissingReferenceException : Exception { public MissingReferenceException(string message) : base(message) { } }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// Unity's RequireComponent takes up to three types (m_Type0 to m_Type2); this stub keeps
		/// only one.
		/// </summary>
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}
