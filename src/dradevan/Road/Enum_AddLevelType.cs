/*
 * Selects a level bound: MinLevel is 0 and MaxLevel is 1.
 */
using UnityEngine;

namespace dradevan.Road
{
    public enum Enum_AddLevelType
    {
        MinLevel,//最小等级
        MaxLevel,//最大等级
    }
}
