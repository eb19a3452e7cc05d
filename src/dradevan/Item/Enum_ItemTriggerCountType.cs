/*
 * None is -1, so the count kinds run from 0 to 4, and Length is 5, their count.
 */
using UnityEngine;

namespace dradevan.Item
{
    public enum Enum_ItemTriggerCountType
    {
        None=-1,
        Down_SingleItem,//踩下
        Upstairs,//上台阶
        Down_ShouFeiTing,//低身通过
        Jump_HengTruck,//打卡横卡车
        Down_SingleItem_All,//踩下所有方块
        Length,
    }
}
