/*
 * Road piece shapes from Straight at 0 to Water2City at 15, with EnumLength at 16 as their count,
 * which must stay last.
 */
using UnityEngine;
namespace dradevan.Road
{
    /// <summary>
    /// 道路形状枚举
    /// </summary>
    public enum Enum_RoadShape
    {
        Straight,
        Left,
        Right,
        TShape,
        Hole,
        Incomplete,
        Village2City01,
        Village2City02,
        Village2City03,
        Village2City04,
        City2Village01,
        City2Village02,
        City2Village03,
        City2Village04,
        City2Water,
        Water2City,
        EnumLength,
    }
}
