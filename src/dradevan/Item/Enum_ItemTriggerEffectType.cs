/*
 * Effects that a trigger collider can fire, from None at 0 to GoOut_SuiDao at 28, all with
 * implicit values and no count member.
 */
using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 碰撞体触发触发的效果
    /// </summary>
    public enum Enum_ItemTriggerEffectType
    {
        None=0,
        CameraStop,
        ShowWin,
        Boss,
        Condition,
        QuitHuanJing,
        TeachOperation,
        AllowOperation,
        AddAnger,
        ShowDialog,
        TeachFinish,
        SetTimeScale,
        SetTimeScale0,
        ShowTanMu,
        QTE,
        QTE_EatArrow,
        JinZhiJieLi,
        YunXuJieLi,
        SetTimeScaleWhenWin,
        TeachSetTimeScale0,
        ShowAfterQteWin,
        Teach_JiLuYi,
        GestureBegin,
        GestureEnd,
        ForceShowAccount,
        QTE_Finish,
        CallGameRun,
        Enter_SuiDao,
        /// <summary>
        /// New members go after GoOut_SuiDao, because inserting earlier would renumber every later
        /// effect.
        /// </summary>
        GoOut_SuiDao,
    }
}
