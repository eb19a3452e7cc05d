/*
 * Human1 is 0 and Human2 is 1, and EnemySize is 2, their count.
 */
using UnityEngine;

namespace dradevan.Item
{
    public enum Enum_EnemyTypeInAdjust
    {
        Human1,
        Human2,
        EnemySize,
    }
}
