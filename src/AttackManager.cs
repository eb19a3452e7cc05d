// skeleton: members from the callers; behaviour to be written
using dradevan.Item;

/// <summary>
/// The hero's melee attacks in armour: enemies that reach the hero's attack trigger are added as
/// targets; an attack starts from the touch point saved when the attack state begins, and at the
/// hurt point of the animation it hits the targets. An enemy met head-on while armoured or immune is
/// struck down at once. One per hero (made in PlayerManager, reset when the run restarts).
/// </summary>
public class AttackManager
{
	public void Start()
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void Reset()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// Saves where the attack starts; its targets are taken from there.
	/// </summary>
	public void SaveAttackStartPos()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// An enemy reached the attack trigger.
	/// </summary>
	public void AddEnemy(ItemNode item)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// True when the hero can attack that enemy now.
	/// </summary>
	public bool CanAttack(ItemNode item)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The hurt point of the attack animation: hits the targets.
	/// </summary>
	public void ExecuteAttack()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// Strikes the enemy down at once.
	/// </summary>
	public void ExecuteStrike(ItemNode item)
	{
		throw new System.NotImplementedException("skeleton");
	}
}
