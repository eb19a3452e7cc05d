/*
 * Exposes one shared dictionary of spawn pools and wraps GameObject activation, so code in this
 * namespace calls PoolManagerUtils for SetActive and activeInHierarchy.
 */
using UnityEngine;

namespace PathologicalGames
{
    /// <summary>
    /// Pool管理器
    /// 注:namespace PathologicalGames内的类不能用GameObject.Setactive
    /// 要使用PoolManagerUtils.SetActive / PoolManagerUtils.activeInHierarchy
    /// </summary>
    public static class PoolManager
    {
        /// <summary>
        /// 不同类型的池加载容器保存字典
        /// </summary>
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
    }

    public static class PoolManagerUtils
    {
        internal static void SetActive(GameObject obj, bool state)
        {
              obj.SetActive(state);
        }

        internal static bool activeInHierarchy(GameObject obj)
        {
            return obj.activeInHierarchy;
        }
    }
}
