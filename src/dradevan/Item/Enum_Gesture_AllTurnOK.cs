/*
 * Five turn types, valued 0 through 4 from E_ATOK_normal to E_ATOK_Gunqiu, with no count member.
 */
using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 所有形态转身类型
    /// </summary>
    public enum Enum_Gesture_AllTurnOK
    {
        E_ATOK_normal,
        E_ATOK_Lianjie,
        E_ATOK_Qiqiu,
        E_ATOK_ActiveSomething,
        E_ATOK_Gunqiu,
    }
}
