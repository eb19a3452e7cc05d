using UnityEngine;

namespace dradevan.Road
{
    /// <summary>
    /// 道路环境
    /// </summary>
    public enum Enum_RoadEnvironment
    {
        City,
        Village,
        Forest,//森林
        HuanJing,//幻境
        GuoDu,//过度地带，目前是二话
        Water,//水路
        
        /// <summary>
        /// EnumLength is the count of environments (6); new ones go above it.
        /// </summary>
        EnumLength,
    }
}
