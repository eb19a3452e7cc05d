/*
 * Three gesture ranks, valued 0, 1 and 2.
 */
using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 轨道道具的手势状态
    /// </summary>
    public enum Enum_GestureRank
    {
        E_GestureRank1,
        E_GestureRank2,
        E_GestureRank3,
    }
}
