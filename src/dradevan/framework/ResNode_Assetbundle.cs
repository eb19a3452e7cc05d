/*
 * Pairs one AssetBundle with ResNode_Parent's use count. Creating a node counts as its first use,
 * and Dispose unloads the bundle together with the objects loaded from it.
 */
using System;
using UnityEngine;
using dradevan.Tools;

namespace dradevan.framework
{
    /// <summary>
    /// 自动加载创建出来的AssetBundle信息
    /// </summary>
    public class ResNode_Assetbundle : ResNode_Parent, IDisposable
    {
        public AssetBundle bundle;

        public ResNode_Assetbundle(AssetBundle bundle)
        {
            this.bundle = bundle;
            AddTime();
        }

        public void Dispose()
        {
            bundle.Unload(true);
        }
    }
}
