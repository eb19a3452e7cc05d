/*
 * Two item movement kinds: Forward is 0 and FallDown is 1.
 */
using UnityEngine;

namespace dradevan.Item
{
    public enum Enmu_MoveType
    {
        Forward,
        FallDown,
    }
}
