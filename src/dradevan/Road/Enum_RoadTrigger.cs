/*
 * Road trigger kinds from Straight at 0 to Water at 8, with EnumLength at 9 as their count.
 */
using UnityEngine;
namespace dradevan.Road
{
    /// <summary>
    /// 道路组上的各个触碰枚举
    /// </summary>
    public enum Enum_RoadTrigger
    {
        Straight = 0,
        TrunLeft,
        TrunRight,
        Border,
        Ground,
        CloseInput,
        OpenInput,
        TurnOver,
        Water,

        EnumLength,
    }
}
