/// <summary>
/// 关卡TD表在代码中的节点
/// </summary>

public class StageStar_Node {
    /// <summary>
    /// Column order of a stage table row with 18 columns; 长度数量 equals 18.
    /// </summary>
    public enum Enum_StageStar_Type
    {
        关卡索引,
        界面显示ID,
        特殊奖励对应,
        权重,
        奖励个数,
        三星分数,
        三星奖励,
        二星分数,
        二星奖励,
        一星分数,
        一星奖励,
        星级限制,
        时间限制,
        关卡描述,
        普通关卡类型,
        前置关卡ID,
        后置关卡ID,
        推荐冲客,
        长度数量,
    }

    /// <summary>
    /// 关卡表数据类型
    /// </summary>
    public Enum_StageStar_Type enumStageStar;

    /// <summary>
    /// 关卡表标题
    /// </summary>
    public string[] strStageStarData = null;
}
