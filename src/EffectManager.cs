/*
 * Spawns effect prefabs from the Effect pool by name, optionally under a parent, then sets their
 * local position, rotation and scale; each richer overload builds on the one before it.
 */
using UnityEngine;

/// <summary>
/// Effects are prefabs of the Effect pool, spawned under a parent and placed in its local space.
/// </summary>
public static class EffectManager
{
	/// <summary>
	/// EffectParent.DestroySelf sends effects back to the pool with this same name, so an effect
	/// returns to the pool it came from.
	/// </summary>
	public static string strPoolName = Enum_PoolName.Effect.ToString();

	public static Transform LoadEffect(string effectName)
	{
		return ObjectManager.LoadPrefab(strPoolName, effectName);
	}

	public static Transform LoadEffect(string effectName, Transform parent)
	{
		return ObjectManager.LoadPrefab(strPoolName, effectName, parent);
	}

	public static Transform LoadEffect(string effectName, Transform parent, Vector3 localPosition, Quaternion localRotation)
	{
		Transform trans = ObjectManager.LoadPrefab(strPoolName, effectName, parent);
		// A null from the pool is passed back as it is, with nothing placed.
		if (trans != null)
		{
			trans.localPosition = localPosition;
			trans.localRotation = localRotation;
		}
		return trans;
	}

	public static Transform LoadEffect(string effectName, Transform parent, Vector3 localPosition, Quaternion localRotation, Vector3 localScale)
	{
		Transform trans = LoadEffect(effectName, parent, localPosition, localRotation);
		if (trans != null)
		{
			trans.localScale = localScale;
		}
		return trans;
	}
}
