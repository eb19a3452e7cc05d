using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 触发了角度之后，物体要怎么飞
    /// </summary>
    public enum Enum_ItemFlyAfterTrigger
    {
        /// <summary>
        /// None is 0, the default when a field is never set.
        /// </summary>
        None,
        Landscape,//变成横屏
    }
}
