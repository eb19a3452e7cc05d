// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// An attack posture of a boss (BusGo_Posture spawns a bus in front of it): the attack itself, the
/// frame where it hurts, its end and its interruption, each overridden by the posture.
/// </summary>
public class BossPosture : MonoBehaviour
{
	/// <summary>
	/// Does the attack of this posture.
	/// </summary>
	public virtual void DoAttack()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The frame of the attack where the hurt takes effect.
	/// </summary>
	public virtual void HurtPoint()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The attack has ended.
	/// </summary>
	public virtual void AttackEnd()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The attack is interrupted.
	/// </summary>
	public virtual void InterruptSkill()
	{
		throw new System.NotImplementedException("skeleton");
	}
}
