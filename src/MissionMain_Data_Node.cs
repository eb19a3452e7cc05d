/// <summary>
/// 经营 数据节点
/// </summary>
public class MissionMain_Data_Node
{
    public enum Enum_MissionMainFinshed_Type
    {
        None,
        未完成,
        进行中,
        已完成
    }

    /// <summary>
    /// Field order for a main-mission record; 长度数量 comes last, so its value, 9, equals the count of
    /// data fields before it.
    /// </summary>
    public enum Enum_MissionMain_Data_Type
    {
        任务ID,
        任务名称,
        任务文本,
        条件类型,
        数量X,
        数量Y,
        数量Z,
        奖励金币,
        奖励道具,
        长度数量//用于统计数量
    }


    public Enum_MissionMain_Data_Type enumMissionMain = Enum_MissionMain_Data_Type.任务ID;
    public string[] strMissionMainData;
   
    /// <summary>
    /// Starts at None until a completion state is assigned.
    /// </summary>
    public Enum_MissionMainFinshed_Type enum_finshed_type = Enum_MissionMainFinshed_Type.None;
   

}
