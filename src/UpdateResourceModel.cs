/*
 * Holds the loader's inspector-assigned UI references and the runtime state UpdateResourceBLL
 * passes between steps. Enum_Step member names must equal the step method names on
 * UpdateResourceBLL, since RunStep finds them by name, and Length = 100 is the exclusive upper
 * bound it checks. The hidden fields are written during the update check and download rather than
 * set in the inspector.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class UpdateResourceModel
{
    public GameObject objMiddle;
    public GameObject objBottom;
    public UILabel labelInfo_middle;
    public UILabel labelInfo_Small;
    public dradevan.Tools.ProgressBarInfo scriptProgressBarInfo;
    public UITexture texture;
    public UIAtlas atlasLoading;
    public UIFont atlrasFont;
    public UILabel labelUpdateSize;
    public GameObject objUpdateAlert;

	// 更新检测结果
    public enum Enum_CheckUpdateResult
    {
        NeedUpdate= 0x0,
        NoNeedUpdate= 0x1,
        Error= 0x2,
        ResVersionNotMaching= 0x3
    }

	// 枚举：Enum_Step
    public enum Enum_Step
    {
        Step0_CheckExtractResources,
        Step1_ExtractResource,
        Step2_CheckConnect,
        Step3_CheckUpdateResource,
        Step3_CheckUpdateResource_Result,
        Step4_CheckNetType,
        Step5_AskUpdate,
        Step6_UpdateResource,
        Step7_InitGameData,
        Step99_EnterGame = 0x63,
        Length = 100
    }

	//选择资源要不要下载
    [HideInInspector]
    public bool isTimeOut;
    [HideInInspector]
    public long iUpdateSize;
    [HideInInspector]
    public int iServerResVersion;
    [HideInInspector]
    public int iKey_CheckTime;
    [HideInInspector]
    public List<string> listDownloadFiles = new List<string>();
    [HideInInspector]
    public Enum_CheckUpdateResult enumCheckResult =Enum_CheckUpdateResult.NoNeedUpdate;
    [HideInInspector]
    public List<string> listUpdateFiles_zip = new List<string>();
    /// <summary>
    /// Relative paths queued for download; listUpdateFiles_zip holds the matching zip_ name at the
    /// same index.
    /// </summary>
    [HideInInspector]
    public List<string> listUpdateFiles = new List<string>();
    [HideInInspector]
    public float fTotalWaitTime = 10f;
}
