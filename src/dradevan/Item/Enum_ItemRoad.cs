/*
 * Three lanes: Left is 0, Middle is 1 and Right is 2.
 */
using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 道具放置的路
    /// </summary>
    public enum Enum_ItemRoad
    {
        Left,
        Middle,
        Right,
    }
}
