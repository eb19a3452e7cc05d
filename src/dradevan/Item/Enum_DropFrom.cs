/*
 * Three drop sources valued 0 to 2, with Length at 3 as their count.
 */
using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 道具掉落的原因
    /// </summary>
    public enum Enum_DropFrom
    {
        刀兵,
        弓兵,
        障碍,


        Length,
    }
}
