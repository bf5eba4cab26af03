// Stand-in for Path-o-logical Games PoolManager (namespace PathologicalGames): PoolManager.Pools, SpawnPool
// with Spawn/Despawn/IsSpawned/DespawnAll and the OnSpawned/OnDespawned messages. A pool's prefabs come from
// Resources.Load("pooleffects/" + name) (the game's Assets table; blank placeholders for unknown names).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}

	/// <summary>The live pools by poolName; a pool adds itself in Awake and leaves in OnDestroy.</summary>
	public class SpawnPoolsDict
	{
		readonly Dictionary<string, SpawnPool> m_pools = new Dictionary<string, SpawnPool>();

		internal SpawnPoolsDict()
		{
			EngineLoop.Resetting += m_pools.Clear;
		}

		public SpawnPool this[string key]
		{
			get
			{
				SpawnPool pool;
				if (!TryGetValue(key, out pool)) throw new KeyNotFoundException("A SpawnPool with the name '" + key + "' not found.");
				return pool;
			}
		}

		public int Count { get { return m_pools.Count; } }

		public bool ContainsKey(string poolName) { SpawnPool p; return TryGetValue(poolName, out p); }

		public bool TryGetValue(string poolName, out SpawnPool spawnPool)
		{
			return m_pools.TryGetValue(poolName, out spawnPool) && spawnPool;
		}

		internal void Add(SpawnPool pool)
		{
			if (ContainsKey(pool.poolName))
			{
				Debug.LogError("A pool with the name '" + pool.poolName + "' already exists.");
				return;
			}
			m_pools[pool.poolName] = pool;
		}

		internal void Remove(SpawnPool pool)
		{
			SpawnPool p;
			if (m_pools.TryGetValue(pool.poolName, out p) && ReferenceEquals(p, pool)) m_pools.Remove(pool.poolName);
		}
	}

	public class SpawnPool : MonoBehaviour
	{
		public const string PrefabFolder = "pooleffects/";

		public string poolName = "";
		public bool dontDestroyOnLoad;

		// Made in Awake, so an instantiated pool never shares the prefab's lists.
		List<Transform> m_spawned;
		Dictionary<string, List<Transform>> m_despawned;
		Dictionary<Transform, string> m_prefabOf;
		Dictionary<string, int> m_made;

		void Awake()
		{
			m_spawned = new List<Transform>();
			m_despawned = new Dictionary<string, List<Transform>>();
			m_prefabOf = new Dictionary<Transform, string>();
			m_made = new Dictionary<string, int>();
			if (string.IsNullOrEmpty(poolName)) poolName = gameObject.name.Replace("(Clone)", "").Replace("Pool", "");
			if (dontDestroyOnLoad) DontDestroyOnLoad(gameObject);
			PoolManager.Pools.Add(this);
		}

		void OnDestroy()
		{
			PoolManager.Pools.Remove(this);
		}

		public Transform Spawn(string prefabName)
		{
			return Spawn(prefabName, Vector3.zero, Quaternion.identity, null);
		}

		public Transform Spawn(string prefabName, Vector3 pos, Quaternion rot)
		{
			return Spawn(prefabName, pos, rot, null);
		}

		public Transform Spawn(string prefabName, Transform parent)
		{
			return Spawn(prefabName, Vector3.zero, Quaternion.identity, parent);
		}

		/// <summary>
		/// A despawned instance of the prefab is reused, else a new one is made; it goes under the parent (the
		/// pool when none), active, at pos/rot, and gets OnSpawned.
		/// </summary>
		public Transform Spawn(string prefabName, Vector3 pos, Quaternion rot, Transform parent)
		{
			m_spawned.RemoveAll(t => !t);
			Transform inst = null;
			List<Transform> free;
			if (m_despawned.TryGetValue(prefabName, out free))
			{
				free.RemoveAll(t => !t);
				if (free.Count > 0)
				{
					inst = free[0];
					free.RemoveAt(0);
				}
			}
			if (inst == null)
			{
				GameObject prefab = Resources.Load(PrefabFolder + prefabName) as GameObject;
				GameObject made = (GameObject)Instantiate(prefab, pos, rot);
				int count;
				m_made.TryGetValue(prefabName, out count);
				m_made[prefabName] = ++count;
				made.name = prefab.name + count.ToString("000");
				inst = made.transform;
				m_prefabOf[inst] = prefabName;
			}
			inst.parent = parent != null ? parent : transform;
			inst.position = pos;
			inst.rotation = rot;
			m_spawned.Add(inst);
			inst.gameObject.SetActive(true);
			inst.gameObject.BroadcastMessage("OnSpawned", this, SendMessageOptions.DontRequireReceiver);
			return inst;
		}

		/// <summary>OnDespawned, then the instance is deactivated and kept for reuse.</summary>
		public void Despawn(Transform instance)
		{
			if (!instance || !m_spawned.Remove(instance))
			{
				Debug.LogWarning("SpawnPool " + poolName + ": " + (instance ? instance.name : "null") + " not found in SpawnPool");
				return;
			}
			List<Transform> free;
			string prefabName = m_prefabOf[instance];
			if (!m_despawned.TryGetValue(prefabName, out free)) m_despawned[prefabName] = free = new List<Transform>();
			free.Add(instance);
			instance.gameObject.BroadcastMessage("OnDespawned", this, SendMessageOptions.DontRequireReceiver);
			instance.gameObject.SetActive(false);
		}

		/// <summary>Despawns after that many seconds of game time, unless it was despawned meanwhile.</summary>
		public void Despawn(Transform instance, float seconds)
		{
			StartCoroutine(DespawnAfter(instance, seconds));
		}

		IEnumerator DespawnAfter(Transform instance, float seconds)
		{
			GameObject go = instance.gameObject;
			float left = seconds;
			while (left > 0f)
			{
				left -= Time.deltaTime;
				yield return null;
				if (!go || !go.activeInHierarchy) yield break;
			}
			if (IsSpawned(instance)) Despawn(instance);
		}

		public bool IsSpawned(Transform instance)
		{
			return instance && m_spawned.Contains(instance);
		}

		public void DespawnAll()
		{
			foreach (Transform t in m_spawned.ToArray())
			{
				if (IsSpawned(t)) Despawn(t);
			}
		}
	}
}
