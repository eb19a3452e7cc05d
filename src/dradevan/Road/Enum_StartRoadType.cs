/*
 * Start road kinds: None is 0 and CityStart is 1.
 */
using UnityEngine;

namespace dradevan.Road
{
    /// <summary>
    /// 起始轨道类型
    /// </summary>
    public enum Enum_StartRoadType
    {
        None,
        CityStart,
    }
}
