using UnityEngine;

/// <summary>
/// A boss skill cast close to the hero, a normal attack (the kind BasicBoss asks for by Enum_BossSkillType).
/// The boss comes up to the middle distance and does its posture (a BossPosture, such as
/// BusGo_Posture sending a bus at the hero), which the skill passes the hurt point, the end and the
/// interruption to; then the boss falls back.
/// </summary>
public class MeleeNormalSkill : BossSkill
{
	/// <summary>
	/// The attack posture the skill does.
	/// </summary>
	public BossPosture posture;

	protected override void BeginCast()
	{
		AttackAtDistance(Enum_BossDisState.midDis);
	}

	protected override void PlayAttack()
	{
		posture.DoAttack();
	}

	public override void HurtPoint()
	{
		posture.HurtPoint();
	}

	public override void AttackEnd()
	{
		posture.AttackEnd();
		base.AttackEnd();
		boss.VerticalMove(fMoveSpeed, Enum_BossDisState.maxDis);
	}

	public override void InterruptSkill()
	{
		posture.InterruptSkill();
		base.InterruptSkill();
		boss.VerticalMove(fMoveSpeed, Enum_BossDisState.maxDis);
	}
}
