// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// Base of the pooled effects that act in the game (HeroSkill, the hero's projectile): set up again
/// each time the pool spawns them, and sent back when they are done.
/// </summary>
public class EffectParent : MonoBehaviour
{
	/// <summary>
	/// The pool spawned the effect.
	/// </summary>
	protected virtual void OnSpawned()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The effect is done: it goes back to its pool.
	/// </summary>
	public void DestroySelf()
	{
		throw new System.NotImplementedException("skeleton");
	}
}
