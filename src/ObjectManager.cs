using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;
using dradevan.Tools;

/// <summary>
/// Front of the object pools: prefabs are spawned from and returned to the SpawnPool named by
/// Enum_PoolName (or the pool name Lua gives). An object that no pool spawned is destroyed instead.
/// </summary>
public class ObjectManager
{
	/// <summary>The pools this manager created; OnDestroy removes them.</summary>
	private List<SpawnPool> listCreatedPool = new List<SpawnPool>();

	public ObjectManager()
	{
	}

	static SpawnPool GetPool(string poolName)
	{
		SpawnPool pool;
		if (PoolManager.Pools.TryGetValue(poolName, out pool))
		{
			return pool;
		}
		ConstTools.LogError("ObjectManager: no pool " + poolName);
		return null;
	}

	public static Transform LoadPrefab(string poolName, string prefabName)
	{
		return LoadPrefab(poolName, prefabName, null);
	}

	/// <summary>
	/// Spawns the prefab of that name from the pool, under parent when one is given. No name spawns
	/// nothing (a click with no sound set, say).
	/// </summary>
	public static Transform LoadPrefab(string poolName, string prefabName, Transform parent)
	{
		SpawnPool pool = GetPool(poolName);
		if (pool == null)
		{
			return null;
		}
		Transform prefab;
		if (string.IsNullOrEmpty(prefabName))
		{
			return null;
		}
		if (!pool.prefabs.TryGetValue(prefabName, out prefab) || prefab == null)
		{
			ConstTools.LogError("ObjectManager: pool " + poolName + " has no prefab " + prefabName);
			return null;
		}
		return parent == null ? pool.Spawn(prefab) : pool.Spawn(prefab, parent);
	}

	/// <summary>
	/// Spawns a prefab the pool knows; one it does not know is loaded from Resources by its type's path.
	/// </summary>
	public static Transform GetItem(string poolName, string prefabName, Enum_PrefabType type, Transform parent)
	{
		SpawnPool pool = GetPool(poolName);
		if (pool == null)
		{
			return null;
		}
		Transform prefab;
		if (!pool.prefabs.TryGetValue(prefabName, out prefab) || prefab == null)
		{
			GameObject obj = Resources.Load(ConstTools.GetPrefabPath(prefabName, type)) as GameObject;
			if (obj == null)
			{
				ConstTools.LogError("ObjectManager: no prefab " + prefabName + " of type " + type);
				return null;
			}
			prefab = obj.transform;
		}
		return parent == null ? pool.Spawn(prefab) : pool.Spawn(prefab, parent);
	}

	public static bool CheckContains(string poolName, Transform trans)
	{
		SpawnPool pool;
		return PoolManager.Pools.TryGetValue(poolName, out pool) && pool.IsSpawned(trans);
	}

	public static void Destroy(string poolName, Transform trans)
	{
		Destroy(poolName, trans, true);
	}

	/// <summary>
	/// Returns the object to its pool: under the pool's group when resetParent is set, else where it is.
	/// </summary>
	public static void Destroy(string poolName, Transform trans, bool resetParent)
	{
		if (trans == null)
		{
			return;
		}
		Destroy(poolName, trans, resetParent ? null : trans.parent);
	}

	public static void Destroy(string poolName, Transform trans, Transform parent)
	{
		if (trans == null)
		{
			return;
		}
		SpawnPool pool;
		if (PoolManager.Pools.TryGetValue(poolName, out pool) && pool.IsSpawned(trans))
		{
			pool.Despawn(trans, parent);
		}
		else
		{
			Object.Destroy(trans.gameObject);
		}
	}

	public static void Destroy(string poolName, Transform trans, float delay, bool resetParent)
	{
		if (trans == null)
		{
			return;
		}
		Destroy(poolName, trans, resetParent ? null : trans.parent, delay);
	}

	public static void Destroy(string poolName, Transform trans, Transform parent, float delay)
	{
		if (trans == null)
		{
			return;
		}
		if (delay <= 0f)
		{
			Destroy(poolName, trans, parent);
			return;
		}
		SpawnPool pool;
		if (PoolManager.Pools.TryGetValue(poolName, out pool) && pool.IsSpawned(trans))
		{
			pool.Despawn(trans, parent, delay);
		}
		else
		{
			Object.Destroy(trans.gameObject, delay);
		}
	}

	/// <summary>
	/// Makes a pool of that name under parent, at a local position.
	/// </summary>
	public void CreatePool(string poolName, Transform parent, Vector3 localPosition)
	{
		SpawnPool pool = PoolManager.Pools.Create(poolName);
		pool.transform.parent = parent;
		pool.transform.localPosition = localPosition;
		listCreatedPool.Add(pool);
	}

	/// <summary>
	/// A UI prefab from Resources, spawned from the UI pool under parent.
	/// </summary>
	public Transform GetUIObject(string prefabName, Enum_PrefabType type, Transform parent)
	{
		return GetItem(Enum_PoolName.UI.ToString(), prefabName, type, parent);
	}

	public void OnDestroy()
	{
		for (int i = 0; i < listCreatedPool.Count; i++)
		{
			if (listCreatedPool[i] != null)
			{
				Object.Destroy(listCreatedPool[i].gameObject);
			}
		}
		listCreatedPool.Clear();
	}
}
