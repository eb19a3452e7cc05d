/// <summary>
/// Columns of StageStar_Node.strStageStarData.
/// </summary>
public enum Enum_StageStar
{
    TimeSecond = StageStar_Node.Enum_StageStar_Type.时间限制,
}
