/*
 * Directions as bit flags, from Up at 1 to Right at 8, so Up|Left is 5.
 */
using UnityEngine;

namespace dradevan.Road
{
    /// <summary>
    /// 道路朝向枚举
    /// </summary>
    public enum Enum_RoadDirection
    {
        None,
        Up = 1 << 0,
        Down = 1 << 1,
        Left = 1 << 2,
        Right = 1 << 3,
    }
}
