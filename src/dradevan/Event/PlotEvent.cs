/*
 * Data shapes for scripted plot events. Each EventNodeData pairs a list of conditions with a list
 * of actions, and each condition or action is typed by an enum and carries two string parameters
 * whose meaning depends on that type.
 */
using UnityEngine;
using System.Collections.Generic;
namespace dradevan.Event
{
    public enum Enum_ConditionType
    {
        None,//None
        QingJiaState,//穿的轻甲
        ZhongJiaState,//穿的重甲
        TriggerCollider,//踩下的地板（ItemTriggerManage的TriggerCountConditions）
        EatItem,//吃下道具
        FinishAction,//完成
        KillEnemy,//杀死敌人
        TotalKillEnemyNum,//总共杀敌数
        RunDistance,//跑了多远
        ReviveTime,//复活次数
    }
    public enum Enum_ActionType
    {
        None,
        AddItemNum,//加道具数量
        SubItemNum,//减道具数量
        ShowObject,//显示物体
        HideObject,//隐藏物体
    }
    public struct ConditionNodeData
    {
        /// <summary>
        /// A zeroed ConditionNodeData has conditionType None, since None is 0.
        /// </summary>
        public Enum_ConditionType conditionType;
        public string strParam1;
        public string strParam2;
    }
    public struct ActionNodeData
    {
        public Enum_ActionType actionType;
        public string strParam1;
        public string strParam2;
    }
    public struct EventNodeData
    {
        /// <summary>
        /// Both lists are null in a default EventNodeData, because a struct's default leaves
        /// reference fields null, so they must be assigned before items are added.
        /// </summary>
        public List<ConditionNodeData> listCondition;
        public List<ActionNodeData> listAction;
        public int iIndex;
        public bool isRepeat;
    }
}
