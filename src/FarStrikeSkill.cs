using UnityEngine;

/// <summary>
/// A boss skill cast far from the hero, and may strike the hero down (the kind BasicBoss asks for by Enum_BossSkillType).
/// The boss moves into the hero's road and strikes along it from where it stands: the hero is hurt
/// if still in the boss's road at the hurt point.
/// </summary>
public class FarStrikeSkill : BossSkill
{
	/// <summary>
	/// Hearts the hero loses when struck.
	/// </summary>
	public int iHurt = 1;

	protected override void BeginCast()
	{
		AttackInPlayerRoad();
	}

	public override void HurtPoint()
	{
		if (PlayerManager.ins.dead)
		{
			return;
		}
		if (boss.GetBossRoad() == PlayerManager.ins.playerCurrentRoad)
		{
			PlayerManager.ins.SufferMelee(iHurt);
		}
	}
}
