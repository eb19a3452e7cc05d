/*
 * Base is 0, Boss is 1 and JiangLi is 2, and the two GuoDu kinds jump to 5 and 6.
 */
using UnityEngine;

namespace dradevan.Road
{
    /// <summary>
    /// 随机的轨道类型
    /// </summary>
    public enum Enum_RoadTypeOfRandom
    {
        Base,
        Boss,
        JiangLi,
        GuoDu_City2Water=5,
        GuoDu_Water2City=6,
    }
}
