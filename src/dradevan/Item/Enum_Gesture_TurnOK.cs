/*
 * Two outcomes after a turn: E_TOK_nothing is 0 and E_TOK_DropMoreMoney is 1.
 */
using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 转身成功后的类型
    /// </summary>
    public enum Enum_Gesture_TurnOK
    {
        E_TOK_nothing,
        E_TOK_DropMoreMoney,
    }
}
