/*
 * Sits on the root GameObject of each view prefab and links it to a Lua class named after the last
 * segment of luaFilePath. Manager_View calls _Init, which gives the view a global id, its name and
 * sort type, and panel depths from the manager's counter, then loads the Lua file and hooks
 * controller clicks. After registering the view, the manager calls _CallLuaScriptInit, handing Lua
 * the GameObject, this component, listObject and the opener's parameters. Clicks and messages go
 * to the Lua functions _OnClick_Controller and _ReceiveMessage. _Destroy releases the view's
 * bundles, calls Lua's _Destroy, and removes the related objects and, unless disabled, the view
 * itself.
 */
using UnityEngine;

using System.Collections.Generic;
using dradevan.Tools;
using dradevan.framework;
using dradevan.Road;
using LuaInterface;

namespace dradevan.lua.framework
{
    [AddComponentMenu("DRADEVAN/LuaFramework_BLL")]
    public class LuaFramework_BLL : MonoBehaviour
    {
        /// <summary>
        /// Callback supplied by the opener; SendBackParam passes Lua's values to it.
        /// </summary>
        public delegate void Delegate_SendBackData(params object[] arr);
        //
        public Camera camera;
        public string luaFilePath;
        public List<LuaFramework_Controller> listController;
        public List<GameObject> listObject;
        /// <summary>
        /// Panels in the order they receive depths in SortPanel, so the last one ends with the
        /// highest depth.
        /// </summary>
        public List<UIPanel> listPanel;

        //当前bll的lua class 名字.
        private string luaClassName;
        private object[] arrData_FromOtherBLL;

        //所加载的view的名字.
        private string strViewName = string.Empty; 

        //排序类型.
        private Manager_View.Enum_ViewSortType enumSortType;

        //赋给OnSendDataBack的回调函数
        private Delegate_SendBackData OnSendBackData;

        //true: 代表已经执行
        private bool isRunDelegate_SendBackData;

        //关联物体
        private List<GameObject> listRelatedObjects;

        /// <summary>
        /// 相关的assetbundle随着BLL一起删除.
        /// </summary>
        [HideInInspector]
        public bool _isReleaseRelatedAssetbundle = true;

        /// <summary>
        /// 相关的mono被销毁.
        /// 现在由lua控制.
        /// </summary>
        [HideInInspector]
        public bool _isDestroySelf = true;

        /// <summary>
        /// Set in InitID from the static counter shared by all views; it stays 1 until _Init runs.
        /// </summary>
        private int id = 1;
        private static int iID_Counter = 1;

        /// <summary>
        /// 临时测试用.
        /// </summary>
        /// <value>
        /// The index of the max layer.
        /// </value>
        public int attrMaxLayerIndex
        {
            get
            {
                // Gives 0 for a view with no panels; Manager_View adds one to this to get the next
                // free depth.
                if (listPanel == null || listPanel.Count == 0)
                {
                    return 0;
                }
                return listPanel[listPanel.Count - 1].depth;
            }
        }

        public Manager_View.Enum_ViewSortType attrSortType
        {
            get
            {
                return enumSortType;
            }
        }

        public string attrViewName
        {
            get
            {
                return strViewName;
            }
        }

        public List<GameObject> attrRelatedObjects
        {
            get
            {
                return listRelatedObjects;
            }
        }

        public int attrID
        {
            get
            {
                return id;
            }
        }
        //----------------------------------------------
        private void Start()
        {
        }

        //----------------------------------------------
        public void _Init(string viewName, Manager_View.Enum_ViewSortType sortType, ref int layerIndex, object[] arrayParam, Delegate_SendBackData dele)
        {
            // InitID runs on every _Init call, so calling _Init again gives the view a new id.
            InitID();

            strViewName = viewName;
            enumSortType = sortType;
			//camera类型的界面不需要排序
			if (sortType != Manager_View.Enum_ViewSortType.HaveCamera)
			{
            	// Each non-null panel takes the current counter and the counter moves on, so the
            	// manager's counter ends past this view's panels.
            	SortPanel(ref layerIndex);
			}
            arrData_FromOtherBLL = arrayParam;
            OnSendBackData = dele;
            // The Lua file runs here, but its _Init is not called; Manager_View calls
            // _CallLuaScriptInit after adding this view to its list.
            _InitLua();
            _InitController();
        }

        public void _InitCameraDepth(int depth)
        {
            if (camera != null)
            {
                camera.depth = depth;
                UICamera cameraUI = camera.GetComponent<UICamera>();
                if (cameraUI != null)
                {
                    // Turning UICamera off and on runs its disable and enable handlers again after
                    // the depth change.
                    cameraUI.enabled = false;
                    cameraUI.enabled = true;
                }
            }
        }

        public void _SetRelatedObjects(List<GameObject> list)
        {
            if (list == null || list.Count == 0)
            {
                Print.coutForce("LuaFramework_BLL:_SetRelatedObjects() no object in list.", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                return;
            }
            // A fresh list is made, so later changes to the caller's list do not reach this one. A
            // null or empty list is logged and leaves the previous related objects in place.
            listRelatedObjects = new List<GameObject>();
            listRelatedObjects.AddRange(list);
        }

        private void _InitLua()
        {
            if (string.IsNullOrEmpty(luaFilePath))
            {
                Print.coutForce("Lua脚本路径错误.", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                // With no path, nothing is loaded and the class name stays unset.
                return;
            }

            string[] array = luaFilePath.Split(new char[] { '/' });
            if (array.Length > 0)
            {
                // The class name is the part after the last '/'; for example, ui/Shop gives Shop.
                luaClassName = array[array.Length - 1];
                Print.cout("Lua class is " + luaClassName, Enum_Cout_Type.Info, Enum_Author.BJ, null);
            }

            // DoFile runs the whole script on the shared Lua state held by AppTools.
            AppTools.luaState.DoFile(luaFilePath);
        }

        public void _CallLuaScriptInit()
        {
            LuaFramework_BLL bll = this;
            AppTools.CallLuaFunction(luaClassName, "_Init", gameObject, bll, listObject, arrData_FromOtherBLL);
        }

        private void _InitController()
        {
            if (listController != null && listController.Count > 0)
            {
                for (int i = 0; i < listController.Count; i++)
                {
                    if (listController[i] == null)
                    {
                        continue;
                    }
                    // Null entries are skipped; each remaining controller's clicks go through
                    // Delegate_OnClick_Controller to Lua.
                    listController[i].SetClickDelegate_Framework(Delegate_OnClick_Controller);
                }
            }
        }

        public void Delegate_OnClick_Controller(int paramInt, string paramString, List<string> paramList)
        {
            AppTools.CallLuaFunction(luaClassName, "_OnClick_Controller", paramInt, paramString, paramList);
        }

        public void SendParamToLua(int paramInt, string paramString, List<string> paramList)
        {
            AppTools.CallLuaFunction(luaClassName, "_ReceiveMessage", paramInt, paramString, paramList);
        }

        /// <summary>
        /// 释放打开view所加载的关联assetbundle.
        /// </summary>
        /// <param name='relatedAsset'>
        /// 打开view所加载的assetbundle的名字
        /// </param>
        public void _ReleaseRelatedAssetbundle(string relatedAsset)
        {
            // Each '|'-separated name is released through Manager_Memory with false as the second
            // argument, the same way _Destroy releases the main bundle.
            string[] array = AppTools.SplitString(relatedAsset, '|');

            if (array != null)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    Manager_Memory.instance.ReleaseRes(array[i], false);
                }
            }
        }

        public void _Destroy()
        {
            if (camera != null)
            {
                // The camera is switched off first, so the view stops rendering before teardown
                // begins.
                camera.gameObject.SetActive(false);
            }

            // Cleared early, so SendBackParam calls made during teardown reach no callback.
            OnSendBackData = null;

            //获取此view的数据
            object[] objArrayData = AppTools.CallLuaFunction("GameLib", "GetViewData", attrViewName);
            // View data is fetched again from Lua by attrViewName, which holds the bundle name
            // given to _Init. Without it, no bundle is released and an error is logged.
            LuaTable tabData = AppTools.GetLuaFunctionResult<LuaTable>(objArrayData, 0);
            if (tabData != null)
            {
                //释放主体assetbundle
                string strBundleName = tabData["bundleName"] as string;
                Manager_Memory.instance.ReleaseRes(strBundleName, false);

                //释放关联assetbundle
                if (_isReleaseRelatedAssetbundle)
                {
                    string strRelatedAsset = tabData["relatedAsset"] as string;
                    if (string.IsNullOrEmpty(strRelatedAsset))
                    {
                        Print.cout("There is no related names!~ " + attrViewName, Enum_Cout_Type.Info, Enum_Author.BJ, "yellow");
                    }
                    else
                    {
                        _ReleaseRelatedAssetbundle(strRelatedAsset);
                    }
                }
            }
            else
            {
                Print.coutForce("LuaFramework_BLL._Destroy() can not get view data!~ " + attrViewName, Enum_Cout_Type.Error, Enum_Author.BJ, null);
            }

            // Lua's _Destroy runs after the bundles are released and before the related objects
            // and this GameObject are destroyed.
            AppTools.CallLuaFunction(luaClassName, "_Destroy");

            //销毁关联的物体
            if (listRelatedObjects != null)
            {
                for (int i = 0; i < listRelatedObjects.Count; i++)
                {
                    DestroyImmediate(listRelatedObjects[i]);
                }
            }

            if (_isDestroySelf)
            {
                // Destroying the GameObject also destroys this component, so it is the last step;
                // when _isDestroySelf is false the object stays.
                DestroyImmediate(gameObject);
            }
        }

        /// <summary>
        /// LuaFramework_BLL 中的发送传回参数，供LUA脚本的使用
        /// </summary>
        /// <param name='arr'>
        /// 参数数组.
        /// </param>
        public void SendBackParam(params object[] arr)
        {
            if (OnSendBackData != null)
            {
                OnSendBackData(arr);
            }
            // The flag is set even when no callback was supplied or it has been cleared.
            isRunDelegate_SendBackData = true;
        }

        public void AddController(LuaFramework_Controller con)
        {
            // A controller already in the list only logs a warning and is not hooked twice.
            if (!listController.Contains(con))
            {
                listController.Add(con);
                con.SetClickDelegate_Framework(Delegate_OnClick_Controller);
            }
            else
            {
                Print.coutForce("Controller已经在listController", Enum_Cout_Type.Warning, Enum_Author.BJ, null);
            }
        }

        /// <summary>
        /// 排序.
        /// </summary>
        /// <param name='layerIndex'>
        /// 层次计数器.
        /// </param>
        public void SortPanel(ref int layerIndex)
        {
            // Null entries are logged and skipped without using a depth. Example: counter 80 and
            // panels [A, null, B] give A 80 and B 81, and leave the counter at 82.
            int i = 0;
            int leng = listPanel.Count;
            for (i = 0; i < leng; i++)
            {
                if (listPanel[i] == null)
                {
                    Print.coutForce("Parent_BLL:listPanel[" + i + "] is null.", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                }
                else
                {
                    listPanel[i].depth = layerIndex;
                    layerIndex = layerIndex + 1;
                }
            }
        }

        private void ShowHidePanel(bool show)
        {
            int iTempLeng = listPanel.Count;
            for (int i = 0; i < iTempLeng; i++)
            {
                listPanel[i].gameObject.SetActive(show);
            }
        }

        public void OpenCloseController(bool isOpen)
        {
            int iTempLeng = listController.Count;
            for (int i = 0; i < iTempLeng; i++)
            {
                listController[i].collider.enabled = isOpen;
            }
        }

        private void InitID()
        {
            id = iID_Counter;
            // The shared counter moves up by one and wraps to 1 rather than reaching int.MaxValue,
            // so ids run from 1 to int.MaxValue - 1.
            iID_Counter = ++iID_Counter < int.MaxValue ? iID_Counter : 1;
        }

        public override bool Equals(object o)
        {
            LuaFramework_BLL bll = o as LuaFramework_BLL;
            // Two views are equal when their ids match; List.Contains and List.Remove in
            // Manager_View rely on this.
            return bll != null && this.id == bll.id;
        }

        public override string ToString()
        {
            string str = string.Format("View name is {0}, id is {1}, sort type is {2}", strViewName, id, enumSortType.ToString());
            return str;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
