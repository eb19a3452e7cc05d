/*
 * Two separate item ID sets: the main Enum_ItemID and Enum_ItemID_Endless. Both set None to -1 so
 * that real IDs count from 0, and all other values are implicit, so position alone fixes each ID.
 */
using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 道具ID
    /// </summary>
    public enum Enum_ItemID
    {
        /// <summary>
        /// None at -1 puts ShiJian at 0, CiTie at 1, and so on.
        /// </summary>
        None=-1,
        ShiJian,//时间
        CiTie,//磁铁
        WuDi,//无敌
        DoubleEnergy,//双倍能量
        JinBiShuangBei,//金币双倍
        ChaoJiBianShen,//超级蹦跳
        KaiJu100,//杀敌100
        KaiJu200,//杀敌200
        KaiJu500,//杀敌500
        JiLuYi,
        Revive,
        LiBao_NengLiangPing,
        LiBao_XinNian,
        XiaoNengLiangDou,
        ZhongNengLiangDou,
        DaNengLiangDou,
        NengLiangQiu,
        XiaoJinBi,
        ZhongJinBi,
        DaJinBi,
        AddSpeed,
        XiaoCaiBuDai,
        ZhongCaiBuDai,
        DaCaiBuDai,
        TouZi,
        HPItem,
        EnergyItem,
        Skill,//技能
        StageItem_KuangNu,
        xiaozuanshi,
        /// <summary>
        /// zuanshi_5 is 30 here and not 5 as in Enum_ItemCaiBuJun, so only the names line up
        /// between the two enums.
        /// </summary>
        zuanshi_5,
        zuanshi_100,
        fuhuo_6,
        jiluyi_10,
        Revive_2,
        Evbelio_Skill,
        Random_Box,
        /// <summary>
        /// Inserting a member anywhere shifts every later ID by one, so stored or serialized
        /// numbers would no longer match their names.
        /// </summary>
        Stage_Box, 
        TiLi,
        ZuanShiDai_Xiao,
        ZuanShiDai_Zhong,
        ZuanShiDai_Da,
        MoneyBox,
        NengLiangYuanZhu,//能量圆珠
        DoubleMoney_Forever,//觉醒金币双倍
        Fruit_FanQie, //番茄
        Fruit_HuLuoBo, //胡萝卜
        Fruit_Li, //梨
        Fruit_XiangJiao, //香蕉
        Fruit_XiMei, //西梅
        Evbelio_Ring_SaiWen,
        Evbelio_Ring_ChaoRen,
        Evbelio_Ring_HuangGuan,
        Evbelio_Ring_Gold,
        Evbelio_Star,
        Evbelio_Fruit,
        Evbelio_Y,

        /// <summary>
        /// EnumLength is 57, one past Evbelio_Y at 56, and stays last so it remains the count of
        /// item IDs.
        /// </summary>
        EnumLength,
    }

    /// <summary>
    /// 道具ID，无尽专用
    /// </summary>
    public enum Enum_ItemID_Endless
    {
        /// <summary>
        /// This numbering is separate: WuDi is 1 here but 2 in Enum_ItemID, so the two enums don't
        /// convert by value.
        /// </summary>
        None = -1,
        Change_FullSkill,//换满能量
        WuDi,//无敌
        Change_HeavyArmor,//换重甲
        Add_Hp1,//加一滴血
    }
}
