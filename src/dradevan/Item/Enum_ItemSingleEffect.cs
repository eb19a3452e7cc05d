/*
 * Single item effects, from None at 0 to Evbelio_Skill at 18. The numbering differs from
 * Enum_ItemID, so WuDi is 4 here but 2 there.
 */
using UnityEngine;

namespace dradevan.Item
{
    public enum Enum_ItemSingleEffect
    {
        None,
        DoubleEnergy,
        AddSpeed,
        CiTie,
        WuDi,
        EnterHuanJing,
        PowerUp,
        StageItem_KuangNu,
        SkillBuff,
        ChargeRunning,
        ShiJian,//时间
        JinBiShuangBei,//金币双倍
        KaiJu100,//杀敌100
        KaiJu200,//杀敌200
        KaiJu500,//杀敌500
        XuanYun,
        ReduceSpeed,
        LowSpeed_InMud,
        Evbelio_Skill,
    }
}
