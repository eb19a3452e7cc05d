using UnityEngine;

/// <summary>
/// A boss skill cast far from the hero, and may strike the hero down (the kind BasicBoss asks for by Enum_BossSkillType); the
/// behaviour is BossSkill's or a subclass's.
/// </summary>
public class FarStrikeSkill : BossSkill
{}
