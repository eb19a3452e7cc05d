using UnityEngine;

/// <summary>
/// A boss skill cast far from the hero, a normal attack (the kind BasicBoss asks for by Enum_BossSkillType).
/// At its hurt point the boss throws an item (a car) from where it stands, in its road; the item
/// hurts the hero that runs into it.
/// </summary>
public class FarNormalSkill : BossSkill
{
	/// <summary>
	/// The step the skill is in (walking into place, attacking, ending).
	/// </summary>
	[HideInInspector]
	public Enum_BossSkillStep eSkillStep = Enum_BossSkillStep.none;

	/// <summary>
	/// The item the boss throws.
	/// </summary>
	public string strItemName = "Car";

	protected override void BeginCast()
	{
		eSkillStep = Enum_BossSkillStep.attack;
		base.BeginCast();
	}

	public override void HurtPoint()
	{
		dradevan.Item.ItemNode item = dradevan.Item.ItemManager.CreateSingleItem(strItemName);
		item.transform.position = boss.transform.position;
		item.transform.rotation = boss.transform.rotation;
		item.transform.Translate(Vector3.up * 1);
	}

	public override void AttackEnd()
	{
		base.AttackEnd();
		eSkillStep = Enum_BossSkillStep.ending;
	}

	public override void InterruptSkill()
	{
		base.InterruptSkill();
		eSkillStep = Enum_BossSkillStep.none;
	}
}
