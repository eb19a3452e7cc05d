/// <summary>
/// The finish conditions of a mission or achievement, as the state its condition reaches: an achievement
/// whose condition is met is unlocked (Finished) and waits to be claimed.
/// </summary>
public static class Enum_FinishCondition
{
	public const MissionCondition.Enum_ChengJiuState 成就解锁 = MissionCondition.Enum_ChengJiuState.Finished;
}
