/*
 * Root of the game scene. It holds the current flow, a static instance, and the keys of the asset
 * bundles it loaded. LoadPool is called with step numbers and loads the bundles in stages: shared
 * resources and road, then items, effects, camera path and lightmaps. Each key is recorded so that
 * OnDestroy can release them all. LoadHuanJing saves the player's position, rotation, lane,
 * horizontal movement and the road and item managers, resets them, and makes HuanJingRoot the
 * current flow. QuitHuanJing restores exactly those saved values, so the two calls must come in
 * pairs. OnResetClick resets the time scale, spawns the loading screen and destroys this root.
 */
using UnityEngine;
using dradevan;
using dradevan.framework;
using dradevan.Tools;
using System.Collections.Generic;
using dradevan.Road;
using dradevan.Item;
using LuaInterface;
using PathologicalGames;


/// <summary>
/// 游戏场景根节点
/// </summary>
public class GameRootBLL : MonoBehaviour
{
    public ParentBLL currentBLL;//当前流程

    //临时的数据
    Vector3 tempPlayerPosition = new Vector3();
    Enum_PlayerCurrentRoad tempPlayerRoad = Enum_PlayerCurrentRoad.Middle;
    Vector3 tempPosRoleInMiddle = new Vector3();
    Quaternion tempPlayerRotation = Quaternion.identity;

    public GameObject objPoolParent;

    [HideInInspector]
    public ParentBLL prevBLL;

    public ObjectManager objManager;

    RoadManager tempRoadManager;
    ItemManager tempItemManager;
    HorizonMoveData tempPlayerMoveData;


    LuaTable table_BundleName;

    List<string> listLoadBundleName;

    public GameRootBLL()
    {
        
    }

    /// <summary>
    /// Set in Awake and cleared in OnDestroy. isRunning reports whether a root currently exists.
    /// </summary>
    static public GameRootBLL ins = null;

    static public bool isRunning()
    {
        if (ins != null)
        {
            return true;
        }

        return false;
    }

    void Awake()
    {
        ins = this;

        objManager = new ObjectManager();

        if (listLoadBundleName == null)
        {
            listLoadBundleName = new List<string>();
        }

        // The list is created only once but emptied on every Awake, so only bundles loaded by this
        // root get released.
        listLoadBundleName.Clear();

        

        if (table_BundleName == null)
        {
            // This Lua table maps short names such as "Road" or "Lightmap" to bundle keys.
            table_BundleName = AppTools.GetLuaTable("GameData.Gaming_AssetBundleName");
        }
    }

    /// <summary>
    /// 加载对象池
    /// 0
    /// 1 路面，障碍，建筑物
    /// 2 道具
    /// 3 特效
    /// 4 摄像机路径
    /// </summary>
    /// <param name="step"></param>
    public void LoadPool(int step)
    {
        Transform _objPoolParent = objPoolParent.transform;
        string poolName = Enum_PoolName.Game.ToString();
        // Steps are matched against LASTGame_LoadStep values. NONE and STEP_5 load nothing. STEP_1
        // loads "Res_Shared" only for its materials, with no object created, and then loads Road.
        switch (step)
        {
            case (int)LASTGame_LoadStep.NONE:
                break;
            case (int)LASTGame_LoadStep.STEP_1:

                LoadAssetBundle("Res_Shared", string.Empty, false);
                LoadAssetBundle("Road", "Pool_Road");

                break;
            case (int)LASTGame_LoadStep.STEP_2:

                LoadAssetBundle("Item", "Pool_Item");

                break;
            case (int)LASTGame_LoadStep.STEP_3:

                LoadAssetBundle("Effect", "Pool_Effect");

                break;
            case (int)LASTGame_LoadStep.STEP_4:

                LoadAssetBundle("Gaming", "Pool_CameraPath");

                break;
            case (int)LASTGame_LoadStep.STEP_5:
                break;
            case (int)LASTGame_LoadStep.STEP_6:

                LoadAssetBundle_Lightmap();

                break;
        }
    }

    private void LoadAssetBundle_Lightmap()
    {
        string key = table_BundleName["Lightmap"].ToString();
        
        AssetBundle bundle = Manager_Memory.instance.AddRes(key);

        if (bundle != null)
        {
            // The key is recorded only when the bundle loaded, so ClearRes releases only real
            // loads.
            listLoadBundleName.Add(key);

            LuaTable table_Lightmap = AppTools.GetLuaTable("GameData.LightmapName");

            Object[] asset = bundle.LoadAll();

            int count = asset.Length;


            //强制刷新灯光贴图
            LightmapSettings.lightmaps = null;
            // Builds one LightmapData per asset in the bundle. Texture names come from the 1-based
            // Lua table, so with 3 assets, keys 1..3 fill data[0..2]. Only lightmapFar is
            // assigned.
            LightmapData[] data = new LightmapData[count];

            string name = null;
            for (int i = 0; i < count; i++)
            {
                name = table_Lightmap[i + 1].ToString();

                data[i] = new LightmapData();

                data[i].lightmapFar = Manager_Memory.instance.GetObjectFromBundle(key, name) as Texture2D;
            }

            LightmapSettings.lightmaps = data;
        }
        
    }


    /// <summary>
    /// 加载bundle
    /// </summary>
    /// <param name="dicName"></param>
    /// <param name="objName"></param>
    /// <param name="isLoadObject">加载全部没有实例化bundle结尾的对象</param>
    void LoadAssetBundle(string dicName, string objName, bool isLoadObject = true)
    {
        string key = table_BundleName[dicName].ToString();
        AssetBundle bundle = Manager_Memory.instance.AddRes(key);

        if (bundle != null)
        {
            // Material shaders are reset before any object from the bundle is created.
            Object[] mat = bundle.LoadAll(typeof(Material));
            AppTools.ResetMaterialShader(mat);

            listLoadBundleName.Add(key);
            //加载全部没有实例化bundle结尾的对象
            if (isLoadObject)
            {
                string objNameSubfix = objName;
                // The created object is named objName and placed under this root with zero local
                // position and unit scale.
                GameObject gameobject = AppTools.CreateObjectFromBundle(key, false, objNameSubfix);

                gameobject.transform.name = objNameSubfix;
                gameobject.transform.parent = this.transform;
                gameobject.transform.localPosition = Vector3.zero;
                gameobject.transform.localScale = Vector3.one;
            }
        }
    }


    /// <summary>
    /// Records an extra bundle key for ClearRes. A key that is already listed is ignored.
    /// </summary>
    public void AddLoadBundleName(string name)
    {
        if (listLoadBundleName.Contains(name))
        {
            return;
        }

        listLoadBundleName.Add(name);
    }
   

    // Use this for initialization
    void Start()
    {

    }

    void OnDestroy()
    {
        // Clearing the instance makes isRunning return false once this root is gone.
        ins = null;
        currentBLL = null;
        objManager = null;

        ClearRes();
    }


    /// <summary>
    /// 卸载资源
    /// </summary>
    void ClearRes()
    {
        int count = listLoadBundleName.Count;
        for (int i = 0; i < count; i++)
        {
            Manager_Memory.instance.ReleaseRes(listLoadBundleName[i], true);
        }


        // Drops the lightmaps set from the lightmap bundle, which ClearRes has just released.
        LightmapSettings.lightmaps = null;
    }

    /// <summary>
    /// 设置游戏缩放
    /// </summary>
    /// <param name="scale"></param>
    public static void SetTimeScale(float scale)
    {
        // Time.timeScale is global to the whole app: 0 pauses scaled time and 1 is normal speed.
        Time.timeScale = scale;
    }



    /// <summary>
    /// 加载幻境
    /// </summary>
    public void LoadHuanJing()
    {
        GameMainBLL.viewModel = Enum_ViewModel.HuanJing;

        currentBLL.objBaseViewParent.SetActive(false);

        // Saved so that QuitHuanJing can put back the managers that were active before.
        tempRoadManager = RoadManager.ins;
        tempItemManager = ItemManager.ins;

        prevBLL = currentBLL;

        tempPosRoleInMiddle = PlayerManager.ins.posRoleInMiddle;
        tempPlayerPosition = PlayerManager.ins.transform.position;
        tempPlayerRotation = PlayerManager.ins.transform.rotation;
        tempPlayerRoad = PlayerManager.ins.playerCurrentRoad;


        // A new snapshot is taken on each entry. QuitHuanJing reads it field by field.
        tempPlayerMoveData = new HorizonMoveData();


        tempPlayerMoveData.eMoveState = PlayerManager.ins.moveHorizon.eMoveState;
        tempPlayerMoveData.fCurAim = PlayerManager.ins.moveHorizon.fCurAim;
        tempPlayerMoveData.fCurPos = PlayerManager.ins.moveHorizon.fCurPos;
        tempPlayerMoveData.fMaxDis = PlayerManager.ins.moveHorizon.fMaxDis;
        tempPlayerMoveData.fSpeedH = PlayerManager.ins.moveHorizon.fSpeedH;

        // Inside HuanJing the player starts still, in the centre lane, with a horizontal speed of
        // 10 and a range of 2.55.
        PlayerManager.ins.moveHorizon.eMoveState = Enum_HorizonMoveState.NoMove;
        PlayerManager.ins.moveHorizon.fSpeedH = 10f;
        PlayerManager.ins.moveHorizon.fMaxDis = 2.55f;
        PlayerManager.ins.moveHorizon.fCurPos = 0;
        PlayerManager.ins.moveHorizon.fCurAim = 0;          

        BuffManager.ins.RestoreSpeed();

        PlayerManager.ins.playerCurrentRoad = Enum_PlayerCurrentRoad.Middle;

        //静止技能计数器
        PlayerManager.ins.PauseSpeedUpCounter();

        PlayerManager.ins.ChangePlayerSpeedType(Enum_PlayerSpeedState.huanjing);

        PlayerManager.ins.posRoleInMiddle = Vector3.zero;

        PlayerManager.ins.transform.rotation = Quaternion.identity;

        GameMainBLL.instance.uiRootBLL.ShowUIEffect("TanMu_XinLiuHuanjing", new Vector3(-60f, -100f, 0f), new Vector3(70f, 70f, 1f));

        EffectManager.LoadEffect("HJ_PlayerLocation", PlayerManager.ins.transform, Vector3.zero, Quaternion.identity);


        // currentBLL switches only if HuanJingRoot spawns with a HuanJingBLL component. Otherwise
        // the base flow stays current.
        Transform temp = ObjectManager.LoadPrefab(Enum_PoolName.Game.ToString(), "HuanJingRoot", this.transform);

        if (temp != null)
        {
            HuanJingBLL huanJingRoot = temp.GetComponent<HuanJingBLL>();

            if (huanJingRoot != null)
            {
                currentBLL = huanJingRoot;
                                
                huanJingRoot.playerManager = PlayerManager.ins;


                huanJingRoot.MoveCameraInPlayer();

            }

            
        }


        PlayerManager.ins.EnterHuanjing();
    }

    /// <summary>
    /// 退出幻境
    /// </summary>
    public void QuitHuanJing()
    {

        // The HuanJing flow's camera is put back under that flow's root before the root is
        // deactivated.
        currentBLL .mainCamera.transform.parent = currentBLL.transform;
        currentBLL.gameObject.SetActive(false);

        GameMainBLL.viewModel = Enum_ViewModel.Base;
        RoadManager.ins = tempRoadManager;
        ItemManager.ins = tempItemManager;

        // prevBLL is cleared once the base flow is current again, so it holds a value only while
        // in HuanJing.
        currentBLL = prevBLL;
        prevBLL = null;
        currentBLL.objBaseViewParent.SetActive(true);
        // Render settings switch back to the base flow's own settings.
        GodBLL.SetRenderSetting(currentBLL.renderSetting);

        PlayerManager.ins.transform.position = tempPlayerPosition;
        PlayerManager.ins.transform.rotation = tempPlayerRotation;
        PlayerManager.ins.playerCurrentRoad = tempPlayerRoad;

        PlayerManager.ins.moveHorizon.eMoveState = tempPlayerMoveData.eMoveState;
        PlayerManager.ins.moveHorizon.fCurAim = tempPlayerMoveData.fCurAim;
        PlayerManager.ins.moveHorizon.fCurPos = tempPlayerMoveData.fCurPos;
        PlayerManager.ins.moveHorizon.fMaxDis = tempPlayerMoveData.fMaxDis;
        PlayerManager.ins.moveHorizon.fSpeedH = tempPlayerMoveData.fSpeedH;

        // Resumes the counter paused on entry. RecoverPlayerSpeed undoes the huanjing speed type.
        PlayerManager.ins.ResumeSpeedUpCounter();
        PlayerManager.ins.RecoverPlayerSpeed();
        PlayerManager.ins.posRoleInMiddle = tempPosRoleInMiddle;

        PlayerManager.ins.QuitHuanjing();
    }

    public void OnResetClick()
    {
        // The time scale is global and outlives this root, so it is set back to 1 before leaving.
        SetTimeScale(1);

        string path = ConstTools.GetPrefabPath("BigLoadingRoot", Enum_PrefabType.UI);
        GameObject prefab = Resources.Load(path) as GameObject;
        if (prefab)
        {
            // The loading screen is spawned in the God pool, not the Game pool, before this root
            // is destroyed.
            Transform _tra = PoolManager.Pools[Enum_PoolName.God.ToString()].Spawn(prefab.transform);
        }

        // DestroyImmediate runs OnDestroy at once, which clears the instance and releases the
        // recorded bundles.
        DestroyImmediate(this.gameObject);
    }
}
