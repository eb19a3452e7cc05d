using UnityEngine;

/// <summary>
/// A boss skill cast close to the hero, and may strike the hero down (the kind BasicBoss asks for by Enum_BossSkillType); the
/// behaviour is BossSkill's or a subclass's.
/// </summary>
public class MeleeStrikeSkill : BossSkill
{}
