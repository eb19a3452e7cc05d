using UnityEngine;

/// <summary>
/// A boss skill cast far from the hero, a normal attack (the kind BasicBoss asks for by Enum_BossSkillType); the
/// behaviour is BossSkill's or a subclass's.
/// </summary>
public class FarNormalSkill : BossSkill
{
	/// <summary>
	/// The step the skill is in (walking into place, attacking, ending).
	/// </summary>
	[HideInInspector]
	public Enum_BossSkillStep eSkillStep = Enum_BossSkillStep.none;
}
