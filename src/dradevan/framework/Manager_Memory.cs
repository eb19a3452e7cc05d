/*
 * Keeps loaded AssetBundles by name, each in a ResNode_Assetbundle node that holds a use count.
 * AddRes loads a bundle from disk or adds a reference to a stored one, and ReleaseRes lowers the
 * count. When a count reaches zero the node is only marked; the unload happens in Update, which on
 * every tenth call disposes marked bundles and removes them. A bundle added again before that
 * sweep loses its mark and stays. Files are read synchronously from AppTools.DataPath plus the
 * name and ".assetbundle".
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using dradevan.Tools;

namespace dradevan.framework
{
    public class Manager_Memory
    {
        private Hashtable tableNGUI;
        private int iCounter;

        // 已加载资源
        private Dictionary<string, ResNode_Assetbundle> dicAssetbundle;

        /// <summary>
        /// The constructor sets the static instance, so the most recently created manager replaces
        /// it.
        /// </summary>
        public Manager_Memory()
        {
            ins = this;

            tableNGUI = new Hashtable();
            dicAssetbundle = new Dictionary<string, ResNode_Assetbundle>();
        }

        private static Manager_Memory ins = null;
        public static Manager_Memory instance
        {
            get { return ins; }
        }

        public void Update()
        {
            // The counter goes back to 0 on reaching int.MaxValue instead of overflowing. The
            // sweep runs when the counter is a multiple of 10, for example at 10, 20 and 30.
            iCounter = (iCounter += 1) < int.MaxValue ? iCounter : 0;

            if (iCounter % 10 == 0)
            {
                CheckResReleaseState();
            }
        }

        private void CheckResReleaseState()
        {
            int index = 0;
            // Keys are collected first and removed after the loop, because removing from a
            // Dictionary while enumerating its keys throws.
            List<string> list = new List<string>();

            ResNode_Assetbundle bundle = null;
            foreach(var v in dicAssetbundle.Keys)
            {
                bundle = dicAssetbundle[v];
                if(bundle.attrPrepareDispose)
                {
                    bundle.Dispose();
                    list.Add(v);
                }
            }

            int count = list.Count;
            for(index = 0; index < count; index++)
            {
                dicAssetbundle.Remove(list[index]);
            }
        }

        #region 资源加载 释放
        /// <summary>
        /// A null or empty name returns null. A known name returns the stored bundle and adds one
        /// to its count. A new name is loaded from disk and stored with count 1, because the node
        /// constructor counts itself. A failed load is logged, not stored, and returns null; a
        /// missing file throws from File.ReadAllBytes.
        /// </summary>
        public AssetBundle AddRes(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                Print.coutForce("Manager_Memory.AddRes() param name is null!~", Enum_Cout_Type.Error, Enum_Author.BJ);
                return null;
            }

            AssetBundle result = null;

            if (dicAssetbundle.ContainsKey(name))
            {
                ResNode_Assetbundle node = dicAssetbundle[name];
                result = node.bundle;
                node.AddTime();
            }
            else
            {
                result = LoadAssetsImmediately(name);
                if (result == null)
                {
                    Print.coutForce("Manager_Memory.AddRes() Can not load assetBundle " + name, Enum_Cout_Type.Error, Enum_Author.BJ);
                }
                else
                {
                    ResNode_Assetbundle node = new ResNode_Assetbundle(result);
                    dicAssetbundle.Add(name, node);
                }
            }

            return result;
        }

        /// <summary>
        /// Registers a bundle that was loaded elsewhere. If the name is already stored, only the
        /// count rises: the passed bundle is returned but the dictionary keeps the earlier one.
        /// </summary>
        public AssetBundle AddRes(AssetBundle assetbundle, string name)
        {
            if (assetbundle == null || string.IsNullOrEmpty(name))
            {
                Print.coutForce("Manager_Memory.AddRes() Some param is null!~", Enum_Cout_Type.Error, Enum_Author.BJ);
                return null;
            }

            if (dicAssetbundle.ContainsKey(name))
            {
                ResNode_Assetbundle node = dicAssetbundle[name];
                node.AddTime();
            }
            else
            {
                ResNode_Assetbundle node = new ResNode_Assetbundle(assetbundle);
                dicAssetbundle.Add(name, node);
            }

            return assetbundle;
        }

        /// <summary>
        /// A bundle that is marked for disposal is still returned, with an error log, because the
        /// next sweep will unload it.
        /// </summary>
        public AssetBundle GetRes(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                Print.coutForce("Manager_Memory:GetRes() Assetbundle name is null", Enum_Cout_Type.Warning, Enum_Author.BJ);
                return null;
            }

            if (ContainsRes(name))
            {
                ResNode_Assetbundle node = dicAssetbundle[name];
                if (node.attrPrepareDispose)
                {
                    Print.coutForce("Manager_Memory:GetRes() 获取的assetbundle即将销毁!~" + name, Enum_Cout_Type.Error, Enum_Author.BJ);
                }
                return node.bundle;
            }

            Print.coutForce("Manager_Memory:GetRes() Assetbundle未加载!~ " + name, Enum_Cout_Type.Warning, Enum_Author.BJ);
            return null;
        }


        /// <summary>
        /// Lowers the count by one. With forceRelease it keeps lowering until the count is zero, so
        /// the bundle is marked for the next sweep whoever else holds it. For example, a count of 3
        /// takes three SubTime calls in total.
        /// </summary>
        public void ReleaseRes(string name, bool forceRelease = false)
        {
            if (string.IsNullOrEmpty(name))
            {
                Print.coutForce("Manager_Memory.ReleaseRes() param name is null!~", Enum_Cout_Type.Error, Enum_Author.BJ);
                return;
            }

            if (!dicAssetbundle.ContainsKey(name))
            {
                Print.coutForce("Manager_Memory.ReleaseRes() Dictionary not contains key " + name, Enum_Cout_Type.Error, Enum_Author.BJ);
                return;
            }

            ResNode_Assetbundle node = dicAssetbundle[name];
            node.SubTime();

            if (forceRelease)
            {
                while (node.attrLoadTime > 0)
                {
                    node.SubTime();
                }
            }
        }

        /// <summary>
        /// Unloads every bundle at once with Unload(true), without waiting for the sweep, and then
        /// empties the dictionary.
        /// </summary>
        public void ReleaseRes_All_Force()
        {
            ResNode_Assetbundle node = null;
            foreach (var v in dicAssetbundle.Keys)
            {
                node = dicAssetbundle[v];
                node.Dispose();
            }

            dicAssetbundle.Clear();
        }



        public bool ContainsRes(string name)
        {
            return dicAssetbundle.ContainsKey(name);
        }

        public Object GetBundleMainAsset(string bundleName)
        {
            AssetBundle bundle = GetRes(bundleName);
            // Returns null when the bundle is not loaded, because GetRes then returns null.
            return bundle != null ? bundle.mainAsset : null;
        }

        public Object GetObjectFromBundle(string bundleName, string objName)
        {
            AssetBundle bundle = GetRes(bundleName);
            return GetObjectFromBundle(bundle, objName);
        }

        /// <summary>
        /// Loads the object only after Contains confirms it. A null bundle or an unknown name is
        /// logged and gives null.
        /// </summary>
        public Object GetObjectFromBundle(AssetBundle bundle, string objName)
        {
            Object result = null;
            if (bundle != null)
            {
                if (bundle.Contains(objName))
                {
                    result = bundle.Load(objName);
                }
                else
                {
                    Print.coutForce(string.Format("Manager_Memory:LoadObjectFromBundle() Load obj [{0}] not contains in assetbundle [{1}]!~ ", 
                        objName, bundle.name), Enum_Cout_Type.Error, Enum_Author.BJ);
                }
            }
            else
            {
                Print.coutForce("Manager_Memory:LoadObjectFromBundle() Assetbunle is null!~ " + objName, Enum_Cout_Type.Error, Enum_Author.BJ);
            }

            return result;
        }


        /// <summary>
        /// Returns the raw bytes of a TextAsset in the bundle. It gives null, with an error log,
        /// when the bundle is null, lacks the name, or the asset is not a TextAsset.
        /// </summary>
        public byte[] GetDataFromBundle(AssetBundle bundle, string dataName)
        {
            byte[] result = null;
            if (bundle != null)
            {
                if (bundle.Contains(dataName))
                {
                    TextAsset tex = bundle.Load(dataName, typeof(TextAsset)) as TextAsset;
                    if(tex != null)
                    {
                        result = tex.bytes;
                    }
                    else
                    {
                        Print.coutForce("Manager_Memory:GetDataFromBundle() TextAsset is null!~", Enum_Cout_Type.Error, Enum_Author.BJ);
                    }
                   
                }
                else
                {
                    Print.coutForce(string.Format("Manager_Memory:GetDataFromBundle() Load obj [{0}] not contains in assetbundle [{1}]!~ ",
                        dataName, bundle.name), Enum_Cout_Type.Error, Enum_Author.BJ);
                }
            }
            else
            {
                Print.coutForce("Manager_Memory:GetDataFromBundle() Assetbunle is null!~", Enum_Cout_Type.Error, Enum_Author.BJ);
            }

            return result;
        }
        #endregion

        #region bundle加载
        /// <summary>
        /// Reads the whole file into memory and creates the bundle synchronously. The result is not
        /// recorded in the dictionary; AddRes does that itself.
        /// </summary>
        public AssetBundle LoadAssetsImmediately(string name)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(AppTools.DataPath);
            sb.Append(name);
            sb.Append(".assetbundle");

            string path = sb.ToString();
            byte[] buffer = File.ReadAllBytes(path);
            AssetBundle result = AssetBundle.CreateFromMemoryImmediate(buffer);
            if (result == null)
            {
                Print.coutForce("LoadAssetsImmediateImmediately is null!~ " + name, Enum_Cout_Type.Error, Enum_Author.BJ);
            }
            buffer = null;
            return result;
        }


        /// <summary>
        /// A bundle that is not stored yet is loaded but not registered, so it gets no count and is
        /// never swept.
        /// </summary>
        public AssetBundle LoadOrGetAssetsImmediately(string name)
        {
            AssetBundle result = null;
            if (ContainsRes(name))
            {
                result = GetRes(name);
            }
            else
            {
                result = LoadAssetsImmediately(name);
            }
            return result;
        }

        /// <summary>
        /// The file is still read synchronously here; only creating the bundle is asynchronous, and
        /// nothing is registered.
        /// </summary>
        public AssetBundleCreateRequest LoadAssets(string name)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(AppTools.DataPath);
            sb.Append(name);
            sb.Append(".assetbundle");

            string path = sb.ToString();
            byte[] buffer = File.ReadAllBytes(path);
            AssetBundleCreateRequest result = AssetBundle.CreateFromMemory(buffer);

            return result;
        }
        #endregion
    }
}
