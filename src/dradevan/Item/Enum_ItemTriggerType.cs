/*
 * Trigger conditions, from Eat at 0 to ItemFly_WhenLarge at 24. Values are implicit, so inserting
 * a member renumbers everything after it.
 */
using UnityEngine;
namespace dradevan.Item
{
    /// <summary>
    /// 触发碰撞体触发条件
    /// </summary>
    public enum Enum_ItemTriggerType
    {
        Eat = 0,
        Hurt,
        Attack,
        Collider,
        DestroyEnemy,
        BossActive,
        Move,
        Trigger,
        HitBoss,
        JumpOut,
        EnemyAttack,
        HurtOrDisappear,
        Fall,
        StartTween,
        Item_Jump,
        Item_HMove,
        PlayAnimation,
        InitGesture,
        InvalidGesture,
        Item_HMove_L1,
        Item_HMove_R1,
        HitEnemy,
        HurtOrHitEnemy,
        /// <summary>
        /// Count is 23 but is not last, because ItemFly_WhenLarge follows at 24, so it is not the
        /// number of members.
        /// </summary>
        Count,
        ItemFly_WhenLarge,//当触发的角度大于某角度之后，触发
    }
}
