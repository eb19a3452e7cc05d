using UnityEngine;

namespace dradevan.Road
{
    public enum Enum_RoadDeleteType
    {
        /// <summary>
        /// Same three steps as Enum_DeleteState, but the two enums are distinct types.
        /// </summary>
        None,//无
        PrepareDele,//准备销毁
        Delete,//销毁
    }
}
