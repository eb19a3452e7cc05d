using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 敌人的出现条件
    /// </summary>
    public enum Enum_EnemyShowCondition
    {
        None,
        QingJia,//穿轻甲才出现
        ZhongJia,//穿重甲才出现
        MoRen = None,
    }
}
