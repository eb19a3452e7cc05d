/*
 * 角色同方向 starts at 1, the rest follow to 4, and Forward is an alias for 1.
 */
using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 移动方向
    /// </summary>
    public enum Enum_MoveDirection
    {
        角色同方向 = 1,
        面向角色,
        左,
        右,
        Forward = 角色同方向,
    }
}
