/*
 * Holds two enums for statistics: event IDs, and purchase kinds with fixed numeric codes from 8000
 * to 8003.
 */
using UnityEngine;
/// <summary>
/// 统计数据的工具类
/// </summary>
public class CountTools {

    public enum Enum_UM_EventID
    {
        Event_RestartStage,
        Event_HeroDead,
        Event_UseSkill,
        Event_QuitStage,
        Event_Revive,
        Event_QTEResult,
    }

    /// <summary>
    /// 购买方式统计
    /// </summary>
    public enum Enum_BuyType
    {
        升级冲客 = 8000,   
        升级道具 = 8001,  
        跳过任务 = 8002,   
        解锁冲客 = 8003,
    }

}
