using UnityEngine;

/// <summary>
/// A boss skill cast close to the hero, and may strike the hero down (the kind BasicBoss asks for by Enum_BossSkillType).
/// The boss comes up to the hero and cuts: at the hurt point the hero is hurt if inside the cut's
/// hurt boxes (MeleeAttackManager); then the boss falls back.
/// </summary>
public class MeleeStrikeSkill : BossSkill
{
	/// <summary>
	/// The cut, whose hurt boxes decide the reach.
	/// </summary>
	public Enum_BossMeleeAttack eMeleeAttack = Enum_BossMeleeAttack.crossCut;

	protected override void BeginCast()
	{
		AttackAtDistance(Enum_BossDisState.fightDis);
	}

	public override void HurtPoint()
	{
		boss.MeleeAttack((int)eMeleeAttack);
	}

	public override void AttackEnd()
	{
		base.AttackEnd();
		boss.VerticalMove(fMoveSpeed, Enum_BossDisState.maxDis);
	}

	public override void InterruptSkill()
	{
		base.InterruptSkill();
		boss.VerticalMove(fMoveSpeed, Enum_BossDisState.maxDis);
	}
}
