using UnityEngine;

/// <summary>
/// An attack posture of a boss (BusGo_Posture spawns a bus in front of it), done by the boss's
/// MeleeNormalSkill: the attack itself, the frame where it hurts, its end and its interruption, each
/// overridden by the posture. The base posture has no attack of its own and does nothing.
/// </summary>
public class BossPosture : MonoBehaviour
{
	/// <summary>
	/// Does the attack of this posture.
	/// </summary>
	public virtual void DoAttack()
	{
	}

	/// <summary>
	/// The frame of the attack where the hurt takes effect.
	/// </summary>
	public virtual void HurtPoint()
	{
	}

	/// <summary>
	/// The attack has ended.
	/// </summary>
	public virtual void AttackEnd()
	{
	}

	/// <summary>
	/// The attack is interrupted.
	/// </summary>
	public virtual void InterruptSkill()
	{
	}
}
