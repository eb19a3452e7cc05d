// Stand-in for the PoolManager plug-in (Path-o-logical Games): SpawnPoolsDict and SpawnPool, the object
// pools behind src's static PoolManager.Pools (src/PathologicalGames/PoolManager2.cs).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	/// <summary>The pools of the scene by name. Each SpawnPool adds itself in Awake and removes itself in OnDestroy.</summary>
	public class SpawnPoolsDict
	{
		readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

		public int Count { get { return pools.Count; } }

		/// <summary>The pool of that name; null (and an error in the log) when there is none.</summary>
		public SpawnPool this[string poolName]
		{
			get
			{
				SpawnPool pool;
				if (TryGetValue(poolName, out pool)) return pool;
				Debug.LogError("PoolManager: no pool named '" + poolName + "'");
				return null;
			}
		}

		public bool ContainsKey(string poolName)
		{
			SpawnPool pool;
			return TryGetValue(poolName, out pool);
		}

		public bool TryGetValue(string poolName, out SpawnPool spawnPool)
		{
			if (poolName != null && pools.TryGetValue(poolName, out spawnPool) && spawnPool != null) return true;
			spawnPool = null;
			return false;
		}

		/// <summary>Registers a pool under its poolName; a pool already there under that name is replaced.</summary>
		public void Add(SpawnPool spawnPool)
		{
			SpawnPool old;
			if (TryGetValue(spawnPool.poolName, out old) && old != spawnPool)
			{
				Debug.LogWarning("PoolManager: pool '" + spawnPool.poolName + "' replaced");
			}
			pools[spawnPool.poolName] = spawnPool;
		}

		/// <summary>Unregisters the pool if it is the one registered under its name.</summary>
		public bool Remove(SpawnPool spawnPool)
		{
			SpawnPool registered;
			if (spawnPool == null || !pools.TryGetValue(spawnPool.poolName, out registered)) return false;
			if (!ReferenceEquals(registered, spawnPool)) return false;
			return pools.Remove(spawnPool.poolName);
		}

		/// <summary>Makes a GameObject named poolName with a SpawnPool, which registers itself.</summary>
		public SpawnPool Create(string poolName)
		{
			var go = new GameObject(poolName);
			return go.AddComponent<SpawnPool>();
		}
	}

	/// <summary>
	/// A pool of instances of prefabs. Spawn reuses a despawned instance of the same prefab or instantiates one;
	/// Despawn deactivates an instance under the pool's group and keeps it. Instances get OnSpawned and
	/// OnDespawned (with this pool as argument) on themselves and their children.
	/// </summary>
	public class SpawnPool : MonoBehaviour
	{
		/// <summary>The name in PoolManager.Pools; the object's name when left empty.</summary>
		public string poolName = "";

		/// <summary>The prefabs the pool serves by name, as its prefab sets them up.</summary>
		public List<Transform> prefabList = new List<Transform>();

		readonly Dictionary<string, Transform> prefabsByName = new Dictionary<string, Transform>();
		readonly List<Transform> spawnedList = new List<Transform>();
		readonly Dictionary<Transform, Transform> prefabOfInstance = new Dictionary<Transform, Transform>();
		readonly Dictionary<Transform, List<Transform>> despawnedOfPrefab = new Dictionary<Transform, List<Transform>>();

		/// <summary>The parent of the pool's instances (the pool's own transform).</summary>
		public Transform group { get { return transform; } }

		/// <summary>Every prefab this pool has spawned, by prefab name.</summary>
		public Dictionary<string, Transform> prefabs { get { return prefabsByName; } }

		/// <summary>The instances now spawned (active), oldest first.</summary>
		public List<Transform> spawned { get { return spawnedList; } }

		void Awake()
		{
			if (string.IsNullOrEmpty(poolName)) poolName = name;
			foreach (Transform prefab in prefabList)
			{
				if (prefab != null) prefabsByName[prefab.name] = prefab;
			}
			PoolManager.Pools.Add(this);
		}

		void OnDestroy()
		{
			PoolManager.Pools.Remove(this);
		}

		public Transform Spawn(Transform prefab)
		{
			return SpawnInstance(prefab, null, null, null);
		}

		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
		{
			return SpawnInstance(prefab, pos, rot, null);
		}

		public Transform Spawn(Transform prefab, Transform parent)
		{
			return SpawnInstance(prefab, null, null, parent);
		}

		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot, Transform parent)
		{
			return SpawnInstance(prefab, pos, rot, parent);
		}

		/// <summary>Spawns a prefab this pool already knows, by name; null when it knows none of that name.</summary>
		public Transform Spawn(string prefabName)
		{
			Transform prefab;
			if (prefabName == null || !prefabsByName.TryGetValue(prefabName, out prefab) || prefab == null)
			{
				Debug.LogError("SpawnPool " + poolName + ": no prefab named '" + prefabName + "'");
				return null;
			}
			return SpawnInstance(prefab, null, null, null);
		}

		/// <summary>
		/// Without a position the instance takes the prefab's local position, rotation and scale under its
		/// parent; with one, it is placed there in world space.
		/// </summary>
		Transform SpawnInstance(Transform prefab, Vector3? pos, Quaternion? rot, Transform parent)
		{
			if (prefab == null)
			{
				Debug.LogError("SpawnPool " + poolName + ": cannot spawn a null prefab");
				return null;
			}
			if (!prefabsByName.ContainsKey(prefab.name) || prefabsByName[prefab.name] == null) prefabsByName[prefab.name] = prefab;

			Transform inst = TakeDespawned(prefab);
			if (inst == null)
			{
				inst = ((GameObject)Instantiate(prefab.gameObject)).transform;
			}
			inst.SetParent(parent != null ? parent : group, false);
			inst.localPosition = prefab.localPosition;
			inst.localRotation = prefab.localRotation;
			inst.localScale = prefab.localScale;
			if (pos.HasValue) inst.position = pos.Value;
			if (rot.HasValue) inst.rotation = rot.Value;

			spawnedList.Add(inst);
			prefabOfInstance[inst] = prefab;
			PoolManagerUtils.SetActive(inst.gameObject, true);
			inst.gameObject.BroadcastMessage("OnSpawned", this);
			return inst;
		}

		Transform TakeDespawned(Transform prefab)
		{
			List<Transform> list;
			if (!despawnedOfPrefab.TryGetValue(prefab, out list)) return null;
			while (list.Count > 0)
			{
				Transform t = list[list.Count - 1];
				list.RemoveAt(list.Count - 1);
				if (t != null) return t;
			}
			return null;
		}

		public bool IsSpawned(Transform instance)
		{
			return instance != null && spawnedList.Contains(instance);
		}

		/// <summary>The prefab an instance of this pool was made from; null for anything else.</summary>
		public Transform GetPrefab(Transform instance)
		{
			Transform prefab;
			return instance != null && prefabOfInstance.TryGetValue(instance, out prefab) ? prefab : null;
		}

		public void Despawn(Transform instance)
		{
			Despawn(instance, group);
		}

		/// <summary>Despawns the instance and keeps it, inactive, under the given parent instead of the group.</summary>
		public void Despawn(Transform instance, Transform parent)
		{
			if (!IsSpawned(instance))
			{
				Debug.LogWarning("SpawnPool " + poolName + ": " + (instance == null ? "null" : instance.name) + " is not spawned here");
				return;
			}
			spawnedList.Remove(instance);
			instance.gameObject.BroadcastMessage("OnDespawned", this);
			PoolManagerUtils.SetActive(instance.gameObject, false);
			instance.SetParent(parent != null ? parent : group, false);

			Transform prefab = prefabOfInstance[instance];
			List<Transform> list;
			if (!despawnedOfPrefab.TryGetValue(prefab, out list))
			{
				list = new List<Transform>();
				despawnedOfPrefab[prefab] = list;
			}
			list.Add(instance);
		}

		/// <summary>Despawns after the given seconds of game time, if the instance is still spawned then.</summary>
		public void Despawn(Transform instance, float seconds)
		{
			Despawn(instance, group, seconds);
		}

		public void Despawn(Transform instance, Transform parent, float seconds)
		{
			StartCoroutine(DespawnAfter(instance, parent, seconds));
		}

		IEnumerator DespawnAfter(Transform instance, Transform parent, float seconds)
		{
			yield return new WaitForSeconds(seconds);
			if (IsSpawned(instance)) Despawn(instance, parent);
		}
	}
}
