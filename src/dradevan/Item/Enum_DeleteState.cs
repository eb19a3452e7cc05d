using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 销毁状态
    /// </summary>
    public enum Enum_DeleteState
    {
        /// <summary>
        /// Values rise in the order an item passes through on its way to removal.
        /// </summary>
        None,//无
        Prepare,//准备销毁
        Delete,//销毁
    }
}
