/*
 * Road group names valued 0 to 10 in order: City01 to City04 are 0 to 3, SuiDao01 and SuiDao02 are
 * 4 and 5, and JiaoChaKou01 to JiaoChaKou05 are 6 to 10.
 */
using UnityEngine;

namespace dradevan.Road
{
    /// <summary>
    /// 道路组的枚举名
    /// </summary>
    public enum Enum_RoadGroupName
    {
        City01,
        City02,
        City03,
        City04,
        SuiDao01,
        SuiDao02,
        JiaoChaKou01,
        JiaoChaKou02,
        JiaoChaKou03,
        JiaoChaKou04,
        JiaoChaKou05,
    }
}
