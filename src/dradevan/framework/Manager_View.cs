/*
 * Owns every open UI view, each a LuaFramework_BLL, in three lists by sort type: low, high, and
 * views with their own camera. Loading takes the view's table from the Lua function
 * GameLib.GetViewData, loads its bundles through Manager_Memory, and instantiates the main asset
 * under the layer for its sort type. The view is registered before Lua's init runs. Low and high
 * views take NGUI panel depths from running counters starting at 30 and 80. Releasing a view
 * recomputes its counter from the last remaining view, and RecountLayer renumbers a whole list
 * once its counter passes a threshold. Camera views are not depth-sorted; a UIGrid lays them out
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using dradevan.lua.framework;
using dradevan.Tools;

using LuaInterface;
using UnityEngine;

namespace dradevan.framework
{

    /// <summary>
    /// 管理BLL.
    /// </summary>
    public class Manager_View
    {
        public enum Enum_ViewSortType
        {
            LowOrder,
            HighOrder,
            HaveCamera,
        }

        /// <summary>
        /// 添加Layer counter.
        /// 254
        /// </summary>
        private const byte iStartIndex_LowLayer = 30;
        private const byte iStartIndex_HighLayer = 80;

        /// <summary>
        /// Views of one sort type, in load order; after a release, the last entry's top panel depth
        /// sets the next counter value.
        /// </summary>
        private List<LuaFramework_BLL> listLow;
        /// <summary>
        /// Next free panel depth for low views (iIndex_HighLayer does the same for high views). It
        /// is passed by ref into each new view's _Init, so the panels take consecutive depths and
        /// the counter ends one past the last.
        /// </summary>
        private int iIndex_LowLayer;
        private int iIndex_HighLayer;
        private List<LuaFramework_BLL> listHigh;
        private Transform transLayer_Low;
        private Transform transLayer_High;
        private Transform transLayer_Loading;
        private List<LuaFramework_BLL> listHaveCamera;
        private Transform transLayer_HaveCamera;
        private UIGrid grid_RootHaveCamera;

        /// <summary>
        /// 最新一次加载BLL.
        /// </summary>
        private LuaFramework_BLL bll_LastView;

        public Manager_View(Transform low, Transform high, Transform loading, Transform haveCamera)
        {
            transLayer_Low = low;
            transLayer_High = high;
            transLayer_Loading = loading;
            transLayer_HaveCamera = haveCamera;
            // Reposition_CameraChild uses this grid, so the camera layer transform must carry a
            // UIGrid.
            grid_RootHaveCamera = transLayer_HaveCamera.GetComponent<UIGrid>();

            Init();
        }

        private void Init()
        {
            listLow = new List<LuaFramework_BLL>();
            listHigh = new List<LuaFramework_BLL>();
            listHaveCamera = new List<LuaFramework_BLL>();
            ResetLayerIndex();
        }

        /// <summary>
        /// 执行关卡时会被重置，进入主菜单时 Load_MainMenuBLL->LoadView 无条件执行一次.
        /// </summary>
        private void ResetLayerIndex()
        {
            iIndex_LowLayer = iStartIndex_LowLayer;
            iIndex_HighLayer = iStartIndex_HighLayer;
        }

        /// <summary>
        /// 获得层轴梯高度.
        /// </summary>
        private int GetLayerIndex(Enum_ViewSortType sortType)
        {
            // Camera views have no counter and fall to the default of 0.
            switch (sortType)
            {
                case Enum_ViewSortType.LowOrder:
                    return iIndex_LowLayer;
                case Enum_ViewSortType.HighOrder:
                    return iIndex_HighLayer;
            }
            return 0;
        }

        /// <summary>
        /// 添加bll.
        /// </summary>
        /// <param name='bll'>
        /// bll param.
        /// </param>
        private void AddBLL(LuaFramework_BLL bll)
        {
            // A null view, which LoadView passes when loading failed, is logged and not added.
            if (bll == null)
            {
                Print.coutForce("Manager_BLL:AddBLL() 传入的bll参数为null", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                return;
            }

            List<LuaFramework_BLL> list = GetList(bll.attrSortType);

            list.Add(bll);
        }

        /// <summary>
        /// 删除制定view BLL对象.
        /// </summary>
        /// <param name='bll'>
        /// bll参数，若传入参数为空则销毁最顶层的BLL
        /// </param>
        public void ReleaseView(LuaFramework_BLL bll)
        {
            if (bll == null)
            {
                Print.coutForce("Manager_BLL:ReleaseView() 传入的bll参数为null", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                return;
            }

            List<LuaFramework_BLL> list = GetList(bll.attrSortType);

            // Contains and Remove compare through LuaFramework_BLL.Equals, which matches on the
            // view id.
            if (list.Contains(bll))
            {
                //如果删除的是最近加载的bll，则重新查找最新的bll
                if (bll_LastView != null && bll_LastView.Equals(bll))
                {
                    // Searches all three lists for the highest id, which belongs to the most
                    // recently initialized view.
                    FindLastView();
                }

                // _Destroy runs while the view is still listed; it releases bundles, calls Lua's
                // _Destroy and may destroy the GameObject.
                bll._Destroy();

                list.Remove(bll);
            }
            else
            {
                Print.coutForce("Manager_View:ReleaseView() list中未找到指定的bll.", Enum_Cout_Type.Error, Enum_Author.BJ, null);
            }

            //处理层次关系
            switch (bll.attrSortType)
            {
                // Runs even when the view was not in its list. Example: low views with panels at
                // 30–31 and 32–33; releasing the second sets the low counter to 31 + 1 = 32, and
                // with no low views left it returns to 30.
                case Enum_ViewSortType.HighOrder:
                    RecountLayer_High();
                    break;
                case Enum_ViewSortType.LowOrder:
                    RecountLayer_Low();
                    break;
            }
        }

        /// <summary>
        /// Clears the last view, then scans the low, high and camera lists in turn, each scan
        /// starting from the best id found so far. The result is the view with the highest id
        /// across all lists, or null if all are empty.
        /// </summary>
        private void FindLastView()
        {
            bll_LastView = null;
            FindLastView(listLow);
            FindLastView(listHigh);
            FindLastView(listHaveCamera);
        }

        private void FindLastView(List<LuaFramework_BLL> list)
        {
            // Ids start at 1, so any listed view beats 0 when nothing has been found yet.
            int iMaxID = 0;
            if (bll_LastView != null)
                iMaxID = bll_LastView.attrID;
            for (int i = 0, iCount = list.Count; i < iCount; i++)
            {
                if (list[i].attrID > iMaxID)
                {
                    bll_LastView = list[i];
                    iMaxID = list[i].attrID;
                }
            }
        }

        /// <summary>
        /// 删除当前显示的所有界面
        /// </summary>
        public void ClearAll()
        {
            // Destroys high views first, then low, then camera views, and resets both counters to
            // their start values.
            Clear(listHigh);
            Clear(listLow);
            Clear(listHaveCamera);

            ResetLayerIndex();
        }

        /// <summary>
        /// 获得已经释放的bll.
        /// </summary>
        /// <returns>
        /// The release B.
        /// </returns>
        /// <param name='bll'>
        /// Bll.
        /// </param>
        public LuaFramework_BLL GetReleaseBLL(LuaFramework_BLL bllRelease)
        {
            // Takes the view out of its list and returns it without calling _Destroy or
            // recomputing the counter, so the caller now owns it. A view that is not listed is
            // logged and yields null.
            if (bllRelease == null)
            {
                Print.coutForce("Manager_View:GetReleaseBLL() 参数是null. ", Enum_Cout_Type.Info, Enum_Author.BJ, "red");
                return null;
            }

            List<LuaFramework_BLL> list = GetList(bllRelease.attrSortType);

            return GetAndRemoveBLL(list, bllRelease);
        }

        public void RecountLayer()
        {
            // Renumbers a list only when its counter has passed 70 for low or 110 for high.
            RecountAllLayer(listLow, ref iIndex_LowLayer, 70, iStartIndex_LowLayer);
            RecountAllLayer(listHigh, ref iIndex_HighLayer, 110, iStartIndex_HighLayer);
        }

        private List<LuaFramework_BLL> GetList(Enum_ViewSortType sortType)
        {
            List<LuaFramework_BLL> list = null;
            switch (sortType)
            {
                case Enum_ViewSortType.LowOrder:
                    list = listLow;
                    break;
                case Enum_ViewSortType.HighOrder:
                    list = listHigh;
                    break;
                case Enum_ViewSortType.HaveCamera:
                    list = listHaveCamera;
                    break;
            }
            return list;
        }

        /// <summary>
        /// Matches on attrViewName, which _Init sets to the bundle name, and returns null when
        /// nothing matches.
        /// </summary>
        private LuaFramework_BLL GetBLL(List<LuaFramework_BLL> list, string name)
        {
            LuaFramework_BLL bll = list.FirstOrDefault(n => n.attrViewName.Equals(name));
            return bll;
        }

        private void RecountLayer_High()
        {
            RecountLayer(listHigh, ref iIndex_HighLayer, iStartIndex_HighLayer);
        }

        private void RecountLayer_Low()
        {
            RecountLayer(listLow, ref iIndex_LowLayer, iStartIndex_LowLayer);
        }

        /// <summary>
        /// 重新计算层次.
        /// </summary>
        /// 
        private void RecountLayer(List<LuaFramework_BLL> list, ref int layer, int startIndex)
        {
            // After SortPanel the last panel of a view holds its highest depth, so one past the
            // last view's attrMaxLayerIndex is the next free depth.
            if (list.Count > 0)
            {
                LuaFramework_BLL bll = list[list.Count - 1];
                layer = bll.attrMaxLayerIndex + 1;
            }
            else
            {
                layer = startIndex;
            }
        }

        private void Clear(List<LuaFramework_BLL> list)
        {
            LuaFramework_BLL bll = null;
            // Each view's _Destroy may destroy its GameObject, but the list keeps the references
            // until Clear empties it.
            for (int i = 0; i < list.Count; i++)
            {
                bll = list[i];
                bll._Destroy();
            }

            list.Clear();
        }

        /// <summary>
        /// 重新排序.
        /// </summary>
        /// <param name='list'>
        /// 列表.
        /// </param>
        /// <param name='layer'>
        /// 层次计数器.
        /// </param>
        /// <param name='targetLayer'>
        /// 触发重新计算所有层的界面数值
        /// </param>
        /// <param name='startLayer'>
        /// 起始排序值.
        /// </param>
        private void RecountAllLayer(List<LuaFramework_BLL> list, ref int layer, int targetLayer, int startLayer)
        {
            // At or below the threshold nothing changes. Above it, each view in list order sorts
            // its panels from startLayer on, and the counter ends one past the last depth given.
            // Example: low counter 75 with views of 2 and 3 panels gives depths 30–31 and 32–34
            // and a counter of 35.
            if (layer > targetLayer)
            {
                LuaFramework_BLL bll = null;
                int iPaneiLayerCounter = startLayer;
                for (int i = 0; i < list.Count; i++)
                {
                    bll = list[i];

                    if (bll != null)
                    {
                        bll.SortPanel(ref iPaneiLayerCounter);
                    }
                }
                layer = iPaneiLayerCounter;
            }
            else
            {
                //不用做额外的处理
            }
        }

        private LuaFramework_BLL GetAndRemoveBLL(List<LuaFramework_BLL> list, LuaFramework_BLL bll)
        {
            if (list.Contains(bll))
            {
                list.Remove(bll);
                return bll;
            }
            else
            {
                Print.coutForce("Manager_View:GetAndRemoveBLL() list中未找到bll!~", Enum_Cout_Type.Error, Enum_Author.BJ, null);
            }
            return null;
        }

        private void PrintList(List<LuaFramework_BLL> list, string color)
        {
            for (int i = 0; i < list.Count; i++)
            {
                Print.cout(i + ": " + list[i].ToString(), Enum_Cout_Type.Info, Enum_Author.BJ, color);
            }
        }

        //-------------------------------------------------------------------
        private void LoadView_RelatedObject(LuaFramework_BLL bll, AssetBundle bundle, LuaTable viewData, string bundleName)
        {
            // relatedObject is a '|'-separated list of asset names inside the view's own bundle.
            // Each asset found is cloned under the camera layer with zero local position and unit
            // scale, and named after the asset.
            string strRelatedObject = viewData["relatedObject"] as string;
            string[] arrayNames = AppTools.SplitString(strRelatedObject, '|');
            string strName = null;
            UnityEngine.Object uobj = null;

            if (arrayNames != null)
            {
                List<GameObject> list = new List<GameObject>();

                for (int i = 0; i < arrayNames.Length; i++)
                {
                    strName = arrayNames[i];
                    uobj = Manager_Memory.instance.GetObjectFromBundle(bundle, strName);
                    // Names not found in the bundle are skipped without a log; only a clone that
                    // fails the GameObject cast is logged.
                    if (uobj != null)
                    {
                        GameObject clone = UnityEngine.Object.Instantiate(uobj) as GameObject;
                        if (clone != null)
                        {
                            clone.name = strName;
                            clone.transform.parent = transLayer_HaveCamera;
                            clone.transform.localPosition = Vector3.zero;
                            clone.transform.localScale = Vector3.one;
                            list.Add(clone);
                        }
                        else
                        {
                            Print.coutForce("Manager_View:LoadView() 创建" + bundleName + "中的关联物体" + strName + "失败!~", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                        }
                    }
                }

                // The camera layer is laid out again and the clones go to the view, which logs and
                // keeps nothing if the list is empty.
                Reposition_CameraChild();
                bll._SetRelatedObjects(list);
            }
        }

        private LuaFramework_BLL LoadView(Transform transParent, LuaTable viewData, Enum_ViewSortType sortType, ref int layerIndex, object[] arrayParam, LuaFramework_BLL.Delegate_SendBackData dele)
        {
            string strBundleName = viewData["bundleName"] as string;
            string strRelatedAsset = viewData["relatedAsset"] as string;

            LuaFramework_BLL bll = null;

            //关联的assetbundle加载
            if (!string.IsNullOrEmpty(strRelatedAsset))
            {
                // Related bundles, named in the '|'-separated relatedAsset field, are loaded
                // through Manager_Memory before the main bundle.
                string[] arrayRelatedName = AppTools.SplitString(strRelatedAsset, '|');
                if (arrayRelatedName != null)
                {
                    for (int i = 0; i < arrayRelatedName.Length; i++)
                    {
                        Manager_Memory.instance.AddRes(arrayRelatedName[i]);
                    }
                }
            }

            // AddRes returns the loaded bundle. A null bundle, a missing main asset, a failed cast
            // or a missing LuaFramework_BLL all end with a null result.
            AssetBundle bundle = Manager_Memory.instance.AddRes(strBundleName);
            if (bundle != null)
            {
                GameObject clone = null;
                UnityEngine.Object uobj = bundle.mainAsset;
                if (uobj != null)
                {
                    clone = UnityEngine.Object.Instantiate(uobj) as GameObject;
                    if (clone != null)
                    {
                        clone.name = strBundleName;
                        clone.transform.parent = transParent;
                        clone.transform.localPosition = Vector3.zero;
                        clone.transform.localScale = Vector3.one;

                        // The root of the main asset must carry the LuaFramework_BLL component.
                        bll = clone.GetComponent<LuaFramework_BLL>();
                        if (bll == null)
                        {
                            Print.coutForce(string.Format("Load bundle {0}, can not find script LuaFramework_BLL", strBundleName), Enum_Cout_Type.Error, Enum_Author.BJ, null);
                        }
                        else
                        {
                            //初始化新的关联物体
                            LoadView_RelatedObject(bll, bundle, viewData, strBundleName);

                            // layerIndex is the manager's counter passed by ref, so this call
                            // advances it. Example: counter 30 and a view with three panels give
                            // depths 30, 31, 32 and leave the counter at 33.
                            bll._Init(strBundleName, sortType, ref layerIndex, arrayParam, dele);

                            //每个view有自己的depth，对camera进行修正
                            string strCameraDepth = viewData["cameraDepth"].ToString();
                            // cameraDepth must be present and be integer text, or int.Parse
                            // throws. It is applied after _Init and only affects views that have a
                            // camera.
                            int iCameraDepth = int.Parse(strCameraDepth);
                            bll._InitCameraDepth(iCameraDepth);
                        }
                    }
                }
            }
            return bll;
        }

        /// <summary>
        /// 加载一个view，可能为高层级，也可能为低层级.
        /// </summary>
        /// <param name='viewName'>
        /// View name.
        /// </param>
        /// <param name='arrayParam'>
        /// 暂时无用，为的是方便为object[].
        /// </param>
        /// <param name='dele'>
        /// Dele.
        /// </param>
        public LuaFramework_BLL LoadView(LuaTable viewData, object[] arrayParam, LuaFramework_BLL.Delegate_SendBackData dele)
        {
            if (viewData == null)
            {
                Print.coutForce("Manager_View.LoadView() view data is null!~", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                return null;
            }

            // haveCamera is turned to text and parsed with bool.Parse, which accepts only true or
            // false, in any case, and throws on anything else.
            string strHaveCamera = viewData["haveCamera"].ToString();
            bool isHaveCamera = bool.Parse(strHaveCamera);

            LuaFramework_BLL bll = null;

            if (isHaveCamera)
            {
                // Camera views skip panel sorting in _Init, so a local counter is passed and then
                // discarded.
                int iTestLayerIndex = 0;

                bll = LoadView(transLayer_HaveCamera, viewData, Enum_ViewSortType.HaveCamera, ref iTestLayerIndex, arrayParam, dele);
                Reposition_CameraChild();
            }
            else
            {
                string strSortType = viewData["sortType"] as string;
                // sortType is parsed ignoring case, and Enum.Parse throws on an unknown name. A
                // value of HaveCamera matches neither case below and leaves bll null.
                Enum_ViewSortType sortType = (Enum_ViewSortType)Enum.Parse(typeof(Enum_ViewSortType), strSortType, true);
                int layer = GetLayerIndex(sortType);
                switch (sortType)
                {
                    case Enum_ViewSortType.LowOrder:
                        bll = LoadView(transLayer_Low, viewData, sortType, ref iIndex_LowLayer, arrayParam, dele);
                        break;
                    case Enum_ViewSortType.HighOrder:
                        bll = LoadView(transLayer_High, viewData, sortType, ref iIndex_HighLayer, arrayParam, dele);
                        break;
                }
            }

            // The last view is recorded even when loading failed and bll is null.
            bll_LastView = bll;

            AddBLL(bll);

            if (bll != null)
            {
                // Lua's _Init runs only after the view is in its list, so the view is already
                // registered when Lua sees it.
                bll._CallLuaScriptInit();
            }
            return bll;
        }

        /// <summary>
        /// Loads the view.
        /// </summary>
        /// <returns>
        /// View object.
        /// </returns>
        /// <param name='viewName'>
        /// View name.
        /// </param>
        /// <param name='arrayParam'>
        /// Parameter array.
        /// </param>
        public LuaFramework_BLL LoadView(string viewName, object[] arrayParam, LuaFramework_BLL.Delegate_SendBackData dele)
        {
            // Asks Lua for the view's table. A missing result, or one whose type is not exactly
            // LuaTable, gives null without loading anything.
            object[] objArray = AppTools.CallLuaFunction("GameLib", "GetViewData", viewName);
            if (objArray == null || objArray.Length == 0 || objArray[0] == null)
            {
                Print.coutForce("Can not get view data!~ " + viewName, Enum_Cout_Type.Error, Enum_Author.BJ, null);
                return null;
            }
            if (objArray[0].GetType().Equals(typeof(LuaTable)))
            {
                LuaTable tabViewData = objArray[0] as LuaTable;
                return LoadView(tabViewData, arrayParam, dele);
            }

            return null;
        }

        /// <summary>
        /// 重新布置相机下的对象.
        /// </summary>
        public void Reposition_CameraChild()
        {
            // Only sets the UIGrid flag; the grid lays out its children on its next update, not
            // during this call.
            grid_RootHaveCamera.repositionNow = true;
        }
    }

}
