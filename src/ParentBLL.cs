/*
 * Base MonoBehaviour for scene managers that builds a stage from a binary entry in an asset
 * bundle. LoadStage opens the bundles and passes a reader to LoadStageFromStream. That method
 * reads a versioned header into the fields below: distance, sky, render setting, sound, start
 * road, stage mode with QTE distances, win type, joint model and two parameters. It then hands the
 * rest of the stream to the road manager and item groups. Finally it applies lighting, starts
 * timers that call methods by name, loads the skybox in the Main view and initialises the UI.
 * Subclasses read the parsed fields such as winType and the params.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using dradevan.Item;
using dradevan.Road;
using dradevan.Tools;
using dradevan.framework;

/// <summary>
/// 父逻辑层。
/// 
/// Manager不直接用，全部通过这个来继承使用
/// </summary>
public class ParentBLL : MonoBehaviour
{
    #region Basic Members
    public Light directionLight;
    /// <summary>
    /// 道路管理器
    /// </summary>
    public RoadManager roadManager;
    /// <summary>
    /// 物体管理器
    /// </summary>
    public ItemManager itemManager;
    /// <summary>
    /// 玩家管理器
    /// </summary>
    public PlayerManager playerManager;

    /// <summary>
    /// 主摄像机
    /// </summary>
    public Camera mainCamera;
    [HideInInspector]
    public string strSkyBox = "CityCloudy";

    /// <summary>
    /// 连接点模式
    /// </summary>
    [HideInInspector]
    public Enum_StageJointModel jointModel;

    /// <summary>
    /// 天空盒类型
    /// </summary>
    [HideInInspector]
    public Enum_Sky skyboxType;

    /// <summary>
    /// 游戏胜利条件
    /// </summary>
    [HideInInspector]
    public Enum_WinType winType;

    /// <summary>
    /// After a stage load this always ends as Back_City, whatever the stream holds.
    /// </summary>
    [HideInInspector]
    protected Enum_SoundBack soundBackType = Enum_SoundBack.None;

    [HideInInspector]
    public Enum_RenderSetting renderSetting = Enum_RenderSetting.CityCloudy;

    [HideInInspector]
    public Enum_StartRoadType startRoadType;

    public GameObject objBaseViewParent;

    private int iStageDistance;
    /// <summary>
    /// Read-only view of the stage length; stages older than version 1.04 get 1000.
    /// </summary>
    public int stageDistance { get { return iStageDistance; } }

    private string strStagePath = string.Empty;

    /// <summary>
    /// Win parameters are kept as text until winType is known, then parsed into iParam1/iParam2.
    /// </summary>
    protected string strParam1 = "0";
    protected string strParam2 = "0";

    protected int iParam1 = 0;
    protected int iParam2 = 0;

    public ProgressBar scriptProgressBar;

    private SkyboxManager sky;
    #endregion

    /// <summary>
    /// Must be non-null before a QTE stage loads; distances are appended and kept sorted ascending.
    /// </summary>
    public List<int> listQTEDistance;

    protected virtual void Start()
    {
    }

    protected virtual void OnDestroy()
    {
        // Stops the repeating CheckWinCondition and UpdateStageProgress calls started by a stage
        // load.
        CancelInvoke();
    }

    /// <summary>
    /// Row is the enum's integer value. Columns 9–11 are RGB on a 0–255 scale and column 12 is
    /// intensity in percent; e.g. 255,128,0,80 gives colour (1, 0.502, 0) and intensity 0.8.
    /// </summary>
    protected void SetDirectionLight(Enum_RenderSetting type)
    {
        if (directionLight == null) return;

        int i = (int)type;

        float r = ConstValue.arrRenderSetting[i, 9] / 255.0f;
        float g = ConstValue.arrRenderSetting[i, 10] / 255.0f;
        float b = ConstValue.arrRenderSetting[i, 11] / 255.0f;
        directionLight.color = new Color(r, g, b);

        float intensity = ConstValue.arrRenderSetting[i, 12] / 100.0f;
        directionLight.intensity = intensity;

        // Any shader type other than 0 switches the light object off after it has been configured.
        if (Manager_BLL.instance.model.iShaderType != 0)
        {
            directionLight.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 加载管理器
    /// </summary>
    /// <param name="prefabName">管理器名称</param>
    /// <returns></returns>
    protected Transform LoadManagerPrefab(string prefabName)
    {
        // A null result, when the prefab can't be loaded, is returned as is without any setup.
        Transform manager = ObjectManager.LoadPrefab(Enum_PoolName.Game.ToString(), prefabName, transform);
        if (manager != null)
        {
            // Same parenting rule as LoadSkybox: the view parent if assigned, otherwise this
            // object.
            if (objBaseViewParent == null)
            {
                manager.parent = transform;
            }
            else
            {
                manager.parent = objBaseViewParent.transform;
            }
            manager.localPosition = Vector3.zero;
            manager.localScale = Vector3.one;
            manager.name = prefabName;
        }
        return manager;
    }

    public void ShowHideCamera(bool show)
    {
        // mainCamera must be assigned; the light is optional.
        mainCamera.enabled = show;
        if (directionLight != null)
            directionLight.enabled = show;
    }

    /// <summary>
    /// 载入关卡资料
    /// </summary>
    /// <param name="name"></param>
    public void LoadStage(string name, Enum_ViewModel model)
    {
        if (string.IsNullOrEmpty(name))
        {
            Print.coutForce("ParentBLL.LoadStage() Stage name is null!~", Enum_Cout_Type.Error, Enum_Author.BJ, null);
            return;
        }

        string path = Manager_BLL.instance.model.strBundleName_DiWu;
        // Both bundles are added before parsing and released with true only after the streams are
        // disposed.
        AssetBundle fileAB = Manager_Memory.instance.AddRes(path);

        string pathStage = Manager_BLL.instance.model.strBundleName_Stage;
        AssetBundle stageAB = Manager_Memory.instance.AddRes(pathStage);

        byte[] buffer = Manager_Memory.instance.GetDataFromBundle(stageAB, name);

        using (MemoryStream fs = new MemoryStream(buffer))
        {
            using (BinaryReader r = new BinaryReader(fs))
            {
                List<object> lParam = new List<object>();
                lParam.Add(model);

                LoadStageFromStream(r, lParam);
            }
        }

        Manager_Memory.instance.ReleaseRes(path, true);
        Manager_Memory.instance.ReleaseRes(pathStage, true);
    }

    private void LoadStageFromStream(BinaryReader r, List<object> listParam)
    {
        // The first element is the view model that LoadStage put in the list.
        Enum_ViewModel model = (Enum_ViewModel)(int)listParam[0];

        // Invariant culture makes a string like "1.05" parse the same on any locale.
        float version = float.Parse(r.ReadString(), System.Globalization.CultureInfo.InvariantCulture);

        if (version >= 1.04f)
        {
            iStageDistance = r.ReadInt16();
        }
        else
        {
            iStageDistance = 1000;
        }

        // The sky and render-setting strings must still be read so that later reads line up, and
        // they must name valid enum members or Enum.Parse throws.
        string str = r.ReadString();
        strSkyBox = str;
        skyboxType = (Enum_Sky)(int)Enum.Parse(typeof(Enum_Sky), str);

        if (version > 1.02f)
        {
            str = r.ReadString();
            renderSetting = (Enum_RenderSetting)(int)Enum.Parse(typeof(Enum_RenderSetting), str);
        }

        //////////////////////////////---使用指定的天空和渲染模式--///////////////100914
        skyboxType = Enum_Sky.CitySunny;
        strSkyBox = Enum_Sky.CitySunny.ToString();
        renderSetting = Enum_RenderSetting.NSNS_Sunny;


        // Taken after the override, so it is always the NSNS_Sunny index.
        int settingIndex = (int)renderSetting;

        if (version >= 1.05f)
        {
            str = r.ReadString();
            // Read only to advance the stream; the value is replaced on the next line.
            soundBackType = (Enum_SoundBack)(int)Enum.Parse(typeof(Enum_SoundBack), str);

            soundBackType = Enum_SoundBack.Back_City;
        }
        else
        {
            soundBackType = Enum_SoundBack.Back_City;
        }
        if (version >= 1.06f)
        {
            startRoadType = (Enum_StartRoadType)r.ReadByte();
            if (startRoadType != Enum_StartRoadType.None)
            {
                roadManager.scriptStraightManager.CreateCameraPathGroup(startRoadType);
            }
        }
        if (version >= 1.1f)
        {
            // Stage mode is stored as a signed byte from version 1.1 onward; earlier stages fall
            // back to a normal stage.
            int intMode = r.ReadSByte();
            Enum_StageMode stageMode = (Enum_StageMode)intMode;

            ConstValue.SetStageMode(stageMode);

            if (ConstValue.attrStageMode == Enum_StageMode.答题模式)
            {
                //QTE思考的总数
                int num = r.ReadSByte();
                // Sorting after each add keeps the list ascending; e.g. reading 300 and then 100
                // leaves [100, 300].
                for (int i = 0; i < num; i++)
                {
                    listQTEDistance.Add(r.ReadInt16());
                    listQTEDistance.Sort();
                }
            }
            else if (ConstValue.attrStageMode == Enum_StageMode.手势模式 && version >= 1.11)
            {
                //QTE思考的总数
                int num = r.ReadSByte();
                for (int i = 0; i < num; i++)
                {
                    listQTEDistance.Add(r.ReadInt16());
                    listQTEDistance.Sort();
                }
            }
        }
        else
        {
            ConstValue.SetStageMode(Enum_StageMode.普通关卡);
        }
        Debug.Log(string.Format("<color=red>Version is {0}, mode is {1}</color>", version, ConstValue.attrStageMode));

        str = r.ReadString();
        winType = (Enum_WinType)(int)Enum.Parse(typeof(Enum_WinType), str);
        str = r.ReadString();
        jointModel = (Enum_StageJointModel)(int)Enum.Parse(typeof(Enum_StageJointModel), str);

        strParam1 = r.ReadString();
        // An empty parameter becomes "0" so the int.Parse calls below succeed.
        if (string.IsNullOrEmpty(strParam1))
        {
            strParam1 = "0";
        }
        strParam2 = r.ReadString();
        if (string.IsNullOrEmpty(strParam2))
        {
            strParam2 = "0";
        }

        // Reads its part of the stream next, so the order of reads here must match the file layout
        // exactly.
        roadManager.ParseFromStream(r, jointModel, version);

        switch (jointModel)
        {
            case Enum_StageJointModel.Fixed:
                List<StraightGroup> straightList = roadManager.scriptStraightManager.GetStraightList();
                // Fixed layouts store an Int16 count of item groups; each group parses its own
                // data and links it to the straight list.
                int straightGroupCount = r.ReadInt16();
                Transform group = null;
                const string itemGroupPrefabName = "ItemGroup";
                for (int i = 0; i < straightGroupCount; ++i)
                {
                    group = ItemManager.GetItem(itemGroupPrefabName, itemManager.transform);

                    if (!group) continue;

                    ItemGroup gr = group.GetComponent<ItemGroup>();
                    if (gr)
                    {
                        gr.ParseStream(r, straightList);
                    }
                }

                // Connections are updated after all item groups are parsed, then the start group
                // is set up for the view model.
                roadManager.UpdateRoadConnect();

                roadManager.InitStartDiWuGroup(model);

                break;
            case Enum_StageJointModel.Random:
                break;
        }
        GodBLL.SetRenderSetting(settingIndex);
        SetDirectionLight(renderSetting);
        // Base and Distance use one parameter, EarnItem and KillEnemyNum use two, and
        // TotalKillEnemy uses one; other win types leave iParam1 and iParam2 as they were.
        switch (winType)
        {
            case Enum_WinType.Base:
            case Enum_WinType.Distance:
                iParam1 = int.Parse(strParam1);
                break;
            case Enum_WinType.EarnItem:
                iParam1 = int.Parse(strParam1);
                iParam2 = int.Parse(strParam2);
                break;
            case Enum_WinType.KillEnemyNum:
                iParam1 = int.Parse(strParam1);
                iParam2 = int.Parse(strParam2);
                break;
            case Enum_WinType.TotalKillEnemy:
                iParam1 = int.Parse(strParam1);
                break;
        }
        if (winType != Enum_WinType.Base)
        {
            // Called by name once per second after a one-second delay, so a method with this name
            // must exist on the component.
            InvokeRepeating("CheckWinCondition", 1.0f, 1.0f);
        }
        // Progress updates every 0.5 s for Base stages, and for Distance stages only when a
        // progress bar is assigned.
        if (winType == Enum_WinType.Base || (winType == Enum_WinType.Distance && scriptProgressBar != null))
        {
            InvokeRepeating("UpdateStageProgress", 1f, 0.5f);
        }

        // Checks the static view model, not the model passed to LoadStage.
        if (GameMainBLL.viewModel == Enum_ViewModel.Main)
        {
            LoadSkybox();
        }

        // Runs last, after roads, items, lighting and the skybox are in place.
        GameMainBLL.instance.uiRootBLL.InitStart_UI();
    }

    private void LoadSkybox()
    {
        // 加载背景
        LuaInterface.LuaTable tableGaming = AppTools.GetLuaTable("GameData.Gaming_AssetBundleName");

        // The "Gaming" entry of the Lua table gives the bundle name; the object loaded from it is
        // named after strSkyBox.
        string strGaming = tableGaming["Gaming"].ToString();

        GameObject sb = AppTools.CreateObjectFromBundle(strGaming, false, strSkyBox);

        if (objBaseViewParent == null)
        {
            sb.transform.parent = transform;
        }
        else
        {
            sb.transform.parent = objBaseViewParent.transform;
        }

        sb.transform.localPosition = Vector3.zero;
        sb.transform.localRotation = Quaternion.identity;
        sb.transform.localScale = Vector3.one;
        sb.name = "Skybox";
        // Cached so EnableSkyScript can toggle it; the camera is given to it before
        // InitDeltaPosition is called.
        sky = sb.GetComponent<SkyboxManager>();
        if (sky)
        {
            sky.mainCamera = mainCamera;
            sky.InitDeltaPosition();
        }
    }

    public void EnableSkyScript(bool enabled)
    {
        if (sky != null)
            sky.enabled = enabled;
    }
}
