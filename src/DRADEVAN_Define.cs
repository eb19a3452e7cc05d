/*
 * Declares data shapes and named constants only: two structs that group related values so they
 * travel as one unit, and enums that label states, kinds and choices. Nothing here has behavior,
 * so what each value means is set by the code that reads it.
 */
using UnityEngine;

/// <summary>
/// Being a struct, this is copied on assignment and when passed by value, so changing a field on a
/// copy leaves the original unchanged.
/// </summary>
public struct BossMoveData
{
	public float fMaxDistance;

	public float fMidDistance;

	public float fDis_Z;

	public Vector3 posBossInMiddle;

	/// <summary>
	/// In a default-constructed BossMoveData this field holds maxDis, the member whose value is 0.
	/// </summary>
	public Enum_BossDisState eDisStateAim;

	public float fSpeed_Z;

	public Vector3 vecHeroForward;

	public Enum_PlayerCurrentRoad bossCurrentRoad;

	public HorizonMoveData moveHorizon;
}

public struct ButtonInfo
{
	public GameObject objButton;

	public Transform transParent;

	public Vector3 position;
}

public enum Enum_ActivationSequenceType
{
	/// <summary>
	/// Numbering starts at 1 and rises by one up to 61, and None is set to 64, so 0, 62 and 63 name
	/// no member; a default value of this type is 0, not None.
	/// </summary>
	ASType_1 = 1,
	ASType_2,
	ASType_3,
	ASType_4,
	ASType_5,
	ASType_6,
	ASType_7,
	ASType_8,
	ASType_9,
	ASType_10,
	ASType_11,
	ASType_12,
	ASType_13,
	ASType_14,
	ASType_15,
	ASType_16,
	ASType_17,
	ASType_18,
	ASType_19,
	ASType_20,
	ASType_21,
	ASType_22,
	ASType_23,
	ASType_24,
	ASType_25,
	ASType_26,
	ASType_27,
	ASType_28,
	ASType_29,
	ASType_30,
	ASType_31,
	ASType_32,
	ASType_33,
	ASType_34,
	ASType_35,
	ASType_36,
	ASType_37,
	ASType_38,
	ASType_39,
	ASType_40,
	ASType_41,
	ASType_42,
	ASType_43,
	ASType_44,
	ASType_45,
	ASType_46,
	ASType_47,
	ASType_48,
	ASType_49,
	ASType_50,
	ASType_51,
	ASType_52,
	ASType_53,
	ASType_54,
	ASType_55,
	ASType_56,
	ASType_57,
	ASType_58,
	ASType_59,
	ASType_60,
	ASType_61,
	None = 64
}

public enum Enum_AimChangeType
{
	MoveImmediately,
	GuaDian
}

public enum Enum_AttackState
{
	attack1,
	attack2,
	attack3,
	attack4,
	attack5,
	crouchAttack,
	/// <summary>
	/// None follows the six named states, so its value is 6.
	/// </summary>
	None
}

public enum Enum_BossAnimatorState
{
	idle,
	bossShow,
	attacked,
	dead
}

public enum Enum_BossCameraState
{
	stayOnBoss,
	moveClose,
	moveAway,
	inactive
}

public enum Enum_BossDisState
{
	maxDis,
	midDis,
	fightDis
}

public enum Enum_BossHorizonState
{
	followPlayer,
	leftPlayer,
	rightPlayer,
	midRoad,
	leftRoad,
	rightRoad,
	followBoss,
	leftBoss,
	rightBoss
}

public enum Enum_BossLogicState
{
	bossShow
}

public enum Enum_BossMeleeAttack
{
	crossCut,
	verticalCut
}

public enum Enum_BossPostureType
{
	ItemAndSpeed,
	StartAndEndPt
}

public enum Enum_BossSkillStep
{
	prepareWalk,
	attack,
	ending,
	none
}

public enum Enum_BossSkillType
{
	farSkill_mayStrike,
	farSkill_normal,
	meleeSkill_mayStrike,
	meleeSkill_normal,
	/// <summary>
	/// typeSize is 4, equal to the number of members before it.
	/// </summary>
	typeSize
}

public enum Enum_BossTimeSection
{
	/// <summary>
	/// Values 4, 2 and 1 are distinct single bits and run downward, so First carries the largest
	/// value and Third the smallest.
	/// </summary>
	First = 4,
	Second = 2,
	Third = 1
}

public enum Enum_BurstMoneyType
{
	fly,
	lieDown
}

public enum Enum_CameraMoveType
{
	NomoveJustWait,
	PosCameraMove,
	PosAimMove,
	PosBothMove,
	AimChange,
	CameraChange
}

public enum Enum_ChongKeType
{
	ZhongJiChongKe,
	GuanJunChongKe
}
