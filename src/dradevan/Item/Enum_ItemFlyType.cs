using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 道具的飞行类型（目前应该只能作用于碰撞体）
    /// </summary>
    public enum Enum_ItemFlyType
    {
        /// <summary>
        /// The implicit values run from 0 to 7; appending is the only change that keeps existing
        /// data valid.
        /// </summary>
        FlyOutOfView,//飞出视野之外
        FlyToPlayer,//飞向玩家
        FlyToTarget,//飞向目标
        FlyToTarget_UI,//向UI点飞行
        FlyToTarget_Money,//向代币飞行
        FlyToTarget_Mission,//向城堡飞行
        FlyToTarget_Fruit,//向终点飞行
        FlyToSky,//向天上飞行
    }
}
