/*
 * Collider effects as bit flags, one bit each from SubHp at 1 to AddGem at 128, so effects combine
 * with |; for example AddHp|AddScore is 6.
 */
using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 碰撞体效果
    /// </summary>
    public enum Enum_ItemEffect
    {
        None=0,
        SubHp = 1 << 0,
        AddHp = 1 << 1,
        AddScore = 1 << 2,
        AddAnger = 1 << 3,
        AddNengLiang = 1 << 4,
        CollideFly = 1 << 5,
        AddMoney = 1 << 6,
        AddGem = 1 << 7,	
    }
}
