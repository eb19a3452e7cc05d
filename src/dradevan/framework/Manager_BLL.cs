/*
 * Acts as the central MonoBehaviour: on Awake it sets the static instance and creates the model
 * and the memory, update and view managers. Every frame it ticks the memory and update managers,
 * and it routes startup, view and resource calls either to those managers or to functions of the
 * Lua LuaFramework table. Lua is started by a coroutine that waits for a frame end between stages:
 * it initialises Lua, runs GameLib, runs LuaFramework, then calls _Standby and _InitGameData.
 * While that runs, model.isWait_LoadLua stops a second request from starting another run. The
 * static view and bundle helpers reach the managers through instance, so Awake must have run
 * first.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;
using LuaInterface;
using dradevan.lua;
using dradevan.lua.framework;
using dradevan.Tools;

namespace dradevan.framework
{
    public class Manager_BLL : MonoBehaviour
    {
        public Camera cameraUI;
        public Transform transLayer_Low;
        public Transform transLayer_High;
        public Transform transLayer_Loading;
        public Transform transParent_UI_HaveCamera;
        public GameObject objUpdate;

        private Manager_Memory managerMemory;
        private Manager_Update managerUpdate;
        private Manager_View managerView;

        public Manager_Model model;

        private static Manager_BLL ins = null;
        public static Manager_BLL instance { get { return ins; } }

        #region 初始化
        /// <summary>
        /// Sets the static instance and builds the managers before objUpdate is activated, so the
        /// managers exist by the first Update.
        /// </summary>
        private void Awake()
        {
            ins = this;
            Init();

            objUpdate.SetActive(true);
        }

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
            // Memory is ticked before the update callbacks each frame; Manager_Memory sweeps
            // released bundles on every tenth tick.
            managerMemory.Update();
            managerUpdate.Update();
        }

        private void Init()
        {
            model = new Manager_Model();
            managerMemory = new Manager_Memory();
            managerUpdate = new Manager_Update();
            managerView = new Manager_View(transLayer_Low, transLayer_High, transLayer_Loading, transParent_UI_HaveCamera);
        }



        /// <summary>
        /// The flag is set right after the coroutine starts and cleared at its end. Calls made
        /// while Lua is loading are ignored, not queued.
        /// </summary>
        public void OnResourceInitOver()
        {
            if (!model.isWait_LoadLua)
            {
                StartCoroutine(Coroutine_OnResourceInitOver());
                model.isWait_LoadLua = true;
            }
        }

        private IEnumerator Coroutine_OnResourceInitOver()
        {
            yield return new WaitForEndOfFrame();
            AppTools.InitLua();

            yield return new WaitForEndOfFrame();
            AppTools.luaMgr.DoFile("DRADEVAN/Framework/GameLib");
            yield return new WaitForEndOfFrame();
            AppTools.luaMgr.DoFile("DRADEVAN/Framework/LuaFramework");
            yield return new WaitForEndOfFrame();
            // The two framework calls happen only after both scripts have run, one frame end
            // apart.
            AppTools.CallLuaFunction("LuaFramework", "_Standby");
            yield return new WaitForEndOfFrame();
            AppTools.CallLuaFunction("LuaFramework", "_InitGameData");
            yield return new WaitForEndOfFrame();
            model.isWait_LoadLua = false;
        }

        public void InitResource(int step)
        {
            AppTools.CallLuaFunction("LuaFramework", "_LoadAssetbundle", step);
        }

        public void InitData_CloudPay()
        {
            // The cloud pay data call is skipped in the Windows editor.
            if (Application.platform != RuntimePlatform.WindowsEditor)
            {
                AppTools.CallLuaFunction("LuaFramework", "_InitData_CloudPay");
            }
        }

        public void OnStartGame()
        {
            // GodBLL is started before the time scale is reset to 1 and control passes to the Lua
            // _StartGame.
            GodBLL.instance.StartGame();

            Time.timeScale = 1f;
            AppTools.CallLuaFunction("LuaFramework", "_StartGame");
        }

        public void EnterGame()
        {
            // InitData(0) uses the tools object that InitAwake creates and this method clears, so
            // the data steps must run between those two calls.
            model.script_InitTools = null;
            AppTools.CallLuaFunction("LuaFramework", "_LoadFirstView", model.strFirstViewName);
        }

        public void Reposition_CameraChild()
        {
            managerView.Reposition_CameraChild();
        }

        public void InitAwake()
        {
            model.isSkipTeach = false;
            GodBLL.instance.InitAwake();
            model.script_InitTools = new InitDataTools();
            model.script_InitTools.InitData_PlayerPrefs(model);
            model.script_InitTools.InitData_Base(model);
        }

        /// <summary>
        /// Index 0 reads the XML data, 1 the render settings and 2 the sound pool; other values do
        /// nothing.
        /// </summary>
        public void InitData(int index)
        {
            switch (index)
            {
                case 0: model.script_InitTools.InitData_XML(); break;
                case 1: InitData_RenderSetting(); break;
                case 2: InitSound(); break;
                
            }
        }

        /// <summary>
        /// Creates Pool_Sound_Shared from the bundle named in the Lua table and places it under
        /// this object with zero position and unit scale. The shared sound pool name is stored from
        /// a second table whether or not the object was created.
        /// </summary>
        public void InitSound()
        {
            LuaTable tableAssetbundle = AppTools.GetLuaTable("GameData.Name_Assetbundle_Sound");
            string strBundleShared = tableAssetbundle["Sound_Shared"].ToString();

            string strObjName = "Pool_Sound_Shared";
            GameObject objShared = AppTools.CreateObjectFromBundle(strBundleShared, false, strObjName);
            if (objShared != null)
            {
                objShared.name = strObjName;
                objShared.transform.parent = transform;
                objShared.transform.localPosition = Vector3.zero;
                objShared.transform.localScale = Vector3.one;
            }

            LuaTable tableSharedPool = AppTools.GetLuaTable("GameData.Name_Pool_Sound");
            AppTools.strPoolName_SoundShared = tableSharedPool["Sound_Shared"].ToString();
        }

        /// <summary>
        /// Copies a Lua table of rows into a short[rows, cols] array. The column count is taken
        /// from row 1 and used for every row. Lua arrays start at 1, so row r and column c are read
        /// from keys r+1 and c+1.
        /// </summary>
        private void InitData_RenderSetting()
        {
            LuaTable table = AppTools.GetLuaTable("GameData.Data_RenderSetting");
            if (table != null)
            {
                int rows = table.Count;
                int key = 1;
                LuaTable table_Sub = table[(object)key] as LuaTable;
                int cols = table_Sub.Count;

                ConstValue.arrRenderSetting = new short[rows, cols];
                double value = 0;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int row = 0; row < rows; row++)
                {
                    key = row + 1;
                    table_Sub = table[(object)key] as LuaTable;
                    sb.Append(row);
                    sb.Append(" [[[ ");
                    for (int col = 0; col < cols; col++)
                    {
                        value = (double)table_Sub[(object)(col + 1)];
                        // Lua numbers arrive as double and are truncated to short, so 2.9 becomes
                        // 2.
                        ConstValue.arrRenderSetting[row, col] = (short)value;
                        sb.Append(ConstValue.arrRenderSetting[row, col]);
                        sb.Append(", ");
                    }
                    sb.Remove(0, sb.Length);
                }
            }
        }

        /// <summary>
        /// 初始化内部信息数据
        /// </summary>
        private void InitData_Base()
        {
            // Loading Data_Base through the memory manager registers it there with a use count.
            // All its materials then get their shaders reset. After that, Pool_God is created from
            // the bundle and AdjustData from the God pool, and both are placed under this object.
            string strBundleName = "Data_Base";
            AssetBundle bundle = managerMemory.AddRes(strBundleName);
            if (bundle != null)
            {
                Object[] objs = bundle.LoadAll(typeof(Material));
                AppTools.ResetMaterialShader(objs);

                string strObjName = "Pool_God";
                GameObject objPoolGod = AppTools.CreateObjectFromBundle(strBundleName, false, strObjName);
                if (objPoolGod != null)
                {
                    AppTools.ResetGameObject(objPoolGod, strObjName, transform);
                }

                strObjName = "AdjustData";
                Transform transAdjust = ObjectManager.LoadPrefab("God", strObjName);
                if(transAdjust != null)
                {
                    objPoolGod = transAdjust.gameObject;
                    AppTools.ResetGameObject(objPoolGod, strObjName, transform);
                }
            }
        }


        /// <summary>
        /// The DiWu and Stage bundle names are stored before InitData_Base and GodBLL.InitStart
        /// run.
        /// </summary>
        public void InitStart()
        {
            LuaTable tableName = AppTools.GetLuaTable("GameData.Gaming_AssetBundleName");
            model.strBundleName_DiWu = tableName["DiWu"].ToString();
            model.strBundleName_Stage = tableName["Stage"].ToString();
            InitData_Base();
            GodBLL.instance.InitStart();
        }
        #endregion

        #region 更新管理
        public void Updatable_Add(IUpdatable objUpdate, GameObject obj, int order)
        {
            managerUpdate.Updatable_Add(objUpdate, obj, order);
        }

        public void Updatable_Add(IUpdatable objUpdate, GameObject obj)
        {
            managerUpdate.Updatable_Add(objUpdate, obj);
        }

        public void Updatable_Remove(IUpdatable obj)
        {
            managerUpdate.Updatable_Remove(obj);
        }

        #endregion

        #region 视图管理
        /// <summary>
        /// Loads the new view first. When releaseCaller is set, the view that the view manager maps
        /// from callBLL is destroyed at a later frame end, so the new view exists before the old
        /// one goes.
        /// </summary>
        public static LuaFramework_BLL LoadViewByData(LuaTable viewData, LuaFramework_BLL callBLL, bool releaseCaller, object[] arrayParam, LuaFramework_BLL.Delegate_SendBackData dele)
        {
            LuaFramework_BLL bll = instance.managerView.LoadView(viewData, arrayParam, dele);
            if(releaseCaller)
            {
                LuaFramework_BLL releaseBLL = instance.managerView.GetReleaseBLL(callBLL);
                instance.ReleaseView_Caller(releaseBLL);
            }
            return bll;
        }

        /// <summary>
        /// Same as LoadViewByData, except the view is looked up by name.
        /// </summary>
        public static LuaFramework_BLL LoadViewByName(string viewName, LuaFramework_BLL callBLL, bool releaseCaller, object[] arrayParam, LuaFramework_BLL.Delegate_SendBackData dele)
        {
            LuaFramework_BLL bll = instance.managerView.LoadView(viewName, arrayParam, dele);
            if (releaseCaller)
            {
                LuaFramework_BLL releaseBLL = instance.managerView.GetReleaseBLL(callBLL);
                instance.ReleaseView_Caller(releaseBLL);
            }
            return bll;
        }

        #endregion

        #region 统一资源加载

        /// <summary>
        /// Both lookups go through the loaded-bundle dictionary. The bundle must already be added
        /// to Manager_Memory; otherwise they log and return null.
        /// </summary>
        public static Object GetObjectFromBundle(string bundleName, string objName)
        {
            return instance.managerMemory.GetObjectFromBundle(bundleName, objName);
        }

        public static Object GetBundleMainAsset(string bundleName)
        {
            return instance.managerMemory.GetBundleMainAsset(bundleName);
        }


        #endregion

        #region 资源释放

        public static void ReleaseView(LuaFramework_BLL bll)
        {
            instance.managerView.ReleaseView(bll);
        }

        private void ReleaseView_Caller(LuaFramework_BLL callBLL)
        {
            if(callBLL == null) return;
            StartCoroutine(Coroutine_ReleaseView_Caller(callBLL));
        }

        /// <summary>
        /// Destroys the view at one frame end and recounts the layers one frame end after that.
        /// </summary>
        private IEnumerator Coroutine_ReleaseView_Caller(LuaFramework_BLL bll)
        {
            yield return new WaitForEndOfFrame();
            bll._Destroy();
            bll = null;
            yield return new WaitForEndOfFrame();
            managerView.RecountLayer();
        }


        #endregion
    }
}
