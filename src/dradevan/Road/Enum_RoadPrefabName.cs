/*
 * Road prefab names. None is -1, and explicit anchors group the rest: City straights run from 20
 * to 25 and Road_Start is 35.
 */
using UnityEngine;

namespace dradevan.Road
{
    /// <summary>
    /// 轨道枚举名称
    /// </summary>
    public enum Enum_RoadPrefabName
    {
        None=-1,
        Road_City_Straight01=20,
        Road_City_Straight02,
        Road_City_Straight03,
        Road_City_Straight04,
        Road_City_Straight05,
        Road_City_Straight06,
        /// <summary>
        /// This member restarts numbering at 30, so the tunnel pieces get 30, 31 and 32, and no
        /// member has a value from 26 to 29.
        /// </summary>
        Road_SuiDao_Straight01=30,
        Road_SuiDao_Straight02,
        Road_SuiDao_Straight03,
        Road_Start=35
    }
}
