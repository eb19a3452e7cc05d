// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// The "PlayerView" child of the hero: the space in front of the hero and what happens to the items
/// in it. After a death, on revive (clearing the obstacles, and the enemies too if asked) and when
/// everything is blown away it acts on those items; it grows with the hero when the hero becomes
/// large, and changes for a boss fight and for the HuanJing (dream) stage.
/// </summary>
public class PlayerView : MonoBehaviour
{
	/// <summary>
	/// Acts on the items in view after the hero died (true from the relay start).
	/// </summary>
	public void ActionAfterDead(bool flag)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The hero revives: clears the obstacles in view, and the enemies when clearEnemy.
	/// </summary>
	public void Revive(bool clearEnemy)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// Scales the view with the hero while it grows or shrinks (1 to 2); called every frame of that.
	/// </summary>
	public void SetScaleWhenLarge(float scale)
	{
		// skeleton
	}

	/// <summary>
	/// Makes everything in view fly away (false: upwards, for the lucky guard effect).
	/// </summary>
	public void Action_EverythingFly(bool flag)
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void EnterBossFighting()
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void QuitBossFighting()
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void EnterHuanjing()
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void QuitHuanjing()
	{
		throw new System.NotImplementedException("skeleton");
	}
}
