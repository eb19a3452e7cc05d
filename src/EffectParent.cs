using UnityEngine;

/// <summary>
/// Base of the pooled effects that act in the game (HeroSkill, the hero's projectile): set up again
/// each time the pool spawns them, and sent back when they are done.
/// The pool's "OnSpawned" message reaches the first OnSpawned found from the runtime type up, so for
/// HeroSkill it is HeroSkill's own (which hides this one and calls it through base.OnSpawned()).
/// </summary>
public class EffectParent : MonoBehaviour
{
	/// <summary>
	/// True once DestroySelf has sent the effect back, until the pool spawns it again. An effect may end
	/// twice in one frame (HeroSkill checks two distances); a second Destroy of an object the pool no
	/// longer counts as spawned would destroy it for good.
	/// </summary>
	private bool isDespawned = false;

	/// <summary>
	/// The pool spawned the effect.
	/// </summary>
	protected virtual void OnSpawned()
	{
		isDespawned = false;
	}

	/// <summary>
	/// The effect is done: it goes back to its pool.
	/// </summary>
	public void DestroySelf()
	{
		if (isDespawned)
		{
			return;
		}
		isDespawned = true;
		ObjectManager.Destroy(EffectManager.strPoolName, transform);
	}
}
