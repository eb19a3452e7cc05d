using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 道具类型
    /// </summary>
    public enum Enum_ItemType
    {
        /// <summary>
        /// Values are implicit, so the order must stay fixed for any serialized item data.
        /// </summary>
        ZhangAi,//障碍(广告牌、木箱、石头)
        Enemy,//敌人
        DaoJu,//道具
        JinBi,//金币
        Collider,//碰撞体
        ItemGroup,//道具集合
        Other,//Other
        Arrow,//箭
        RefreshPoint,//道具生成点
        Activity_Word,//文字
        RefreshPointZS,//道具生成点(已释放)
        ZhangAi_Gesture,//需要滑动操作的障碍
        CameraPath,//摄影机轨道
        LuoXuan,
    }
}
