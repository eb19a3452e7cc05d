using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 虚无之王的类型
    /// 第一种是不带手势
    /// 第二种带手势
    /// </summary>
    public enum Enum_VoidBoss_Type
    {
        /// <summary>
        /// Length equals the number of boss types (2) and must stay last.
        /// </summary>
        E_VB_GestureFirst,
        E_VB_GestureQiqiu,

        Length,
    }
}
