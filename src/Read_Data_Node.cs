/// <summary>
/// 读表节点专用基类
/// </summary>

public class Read_Data_Node {
    /// <summary>
    /// 行存取string数组
    /// </summary>
    public string[] strStageStarData = null;
    /// <summary>
    /// 行存取类型数组
    /// </summary>
    public object[] arrObject = null;
    /// <summary>
    /// 关卡模式
    /// </summary>
    public Enum_StageMode enumGemDropMode;
    /// <summary>
    /// 行存取
    /// </summary>
    int[,] arrGemDrop = null;
    /// <summary>
    /// 道具节点
    /// </summary>
    public DaoJu_Node_33 daoJu_Node_33;

    #region 数据类

    /// <summary>
    /// Column order of a drop-table row; in these enums the trailing 长度数量 or Length member equals
    /// the number of columns.
    /// </summary>
    public enum Enum_Active_Data_Index_Drop
    {
        关卡模式,
        掉落道具,
        掉落几率,
        长度数量,
    }

    /// <summary>
    /// Property table row with 11 columns, so 长度数量 is 11.
    /// </summary>
    public enum Enum_Common_Type
    {
        ID,        属性名称,        属性描述,        解锁星级,
        图标,        初始,        每级增加,        总等级,
        升级价格,      货币类型,      一键满级钻石价格,        长度数量,
    }

    /// <summary>
    /// Length is 3, the number of fields.
    /// </summary>
    public enum Enum_HappyEndlessExpand_Data
    {
        剩余数量,
        刷新时间,
        UI状态,
        Length,
    }

    public enum Enum_HuanLeShangCheng_Data
    {
        物品ID,        道具名称,        图标背景,        游戏中说明,        游戏内飘字,
        枚举名称,        道具兑换点数,        道具限制类型,        道具限制,
        是否售卖,        是否重复购买,        长度数量,
    }

    public enum Enum_JiFenGuiZe_Data
    {
        积分名次,        钻石奖励,        积分奖励,        长度数量,
    }

    public enum Enum_ShangCheng_Data_Index
    {
        道具ID,        道具中文名字,        是否出售,        长度数量,
    }

    public enum Enum_ShangCheng_RMB_Data
    {
        道具名称,        优先级索引,        道具ID,        道具数量,        优惠加成,
        货币类型,        道具价格,        是否售卖,        长度数量,
    }

    public enum Enum_Shop_Game_Data_Index
    {
        道具名称,        优先级索引,        道具ID,        道具数量,          优惠图标,
        货币类型,        道具价格,        出售不出售,        长度数量,
    }
    /// <summary>
    /// 技能表用到的
    /// </summary>
    public enum Enum_Skill_Type
    {
        id,        技能名称,        数值描述,        效果描述,        技能初始数值,
        技能升级效果,        技能满级效果,        技能图标,        长度数量,
    }

    public enum Enum_StarOpen_Type
    {
        ID,        开启提示星级,        完成星级,        功能,        功能介绍,
        功能图标,        奖励道具,        数量,        长度数量,
    }

    public enum Enum_TipsContent_Type
    {
        内容ID,        文字内容,        后续关联属性,        长度数量,
    }

    public enum Enum_Tips_Type
    {
        ID,        触发类型,        触发条件,        提示内容,        相应出现概率,
        提示总次数,        提示锚点,        相对位置,        长度数量,
    }
    #endregion

    /// <summary>
    ///设置星级相关的
    /// </summary>
    /// <param name="len"></param>
    public void InitObjectArray(int len)
    {
        // Allocates a fresh row of len objects, replacing any previous one.
        arrObject = new object[len];
    }
    /// <summary>
    /// 解析宝箱掉落数据
    /// </summary>
    public void ParseGemData()
    {
        // strStageStarData must hold the stage mode name in column 0 and '*'-separated item IDs
        // and chances in columns 1 and 2; a name that is not an Enum_StageMode value throws.
        enumGemDropMode = (Enum_StageMode)System.Enum.Parse(typeof(Enum_StageMode), strStageStarData[0]);

        string[] arrID = strStageStarData[1].Split('*');
        string[] arrRand = strStageStarData[2].Split('*');

        // Row 0 holds the chances and row 1 the item IDs; IDs "5*9" with chances "30*70" give
        // {{30,70},{5,9}}, and fewer chances than IDs throws an index error.
        arrGemDrop = new int[2, arrID.Length];
        for (int i = 0; i < arrID.Length; i++)
        {
            arrGemDrop[0, i] = int.Parse(arrRand[i]);
            arrGemDrop[1, i] = int.Parse(arrID[i]);
        }
    }
    /// <summary>
    /// 概率掉落道具
    /// </summary>
    public int GetGemDropID()
    {
        // Drops happen only in the stage mode the row was parsed for; otherwise 0 means no item.
        if (dradevan.Tools.ConstValue.attrStageMode == enumGemDropMode)
        {
            //多条数据--------------
            int rand = dradevan.Tools.ConstTools.RandomInRange(0, 100);
            dradevan.Tools.ConstTools.LogError("random num " + rand);
            int r = 0;
            for (int i = 0, iMax = arrGemDrop.GetLength(1); i < iMax; i++)
            {
                // Chances add up cumulatively: with 30 and 70, a roll up to 30 gives the first ID
                // and up to 100 the second, while a roll above the sum falls through to 0.
                r += arrGemDrop[0, i];
                if (rand <= r)
                {
                    return arrGemDrop[1, i];
                }
            }
        }
        return 0;
    }
}
