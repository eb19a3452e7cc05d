/*
 * Members hold amounts, not indexes, and ZhongCaiBuDai and zuanshi_100 both equal 100.
 */
using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 掉在地上的采布军和采钻石的值
    /// </summary>
    public enum Enum_ItemCaiBuJun
    {
        XiaoCaiBuDai = 50,
        ZhongCaiBuDai = 100,
        DaCaiBuDai = 300,
        zuanshi_5=5,
        zuanshi_100=100,
    }
}
