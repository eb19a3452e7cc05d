/*
 * Prepares game data at startup: it reads saved quality, teach-mode and stage settings from
 * PlayerPrefs, sets fixed runtime values on the model, and loads spreadsheet tables named by a Lua
 * table out of an asset bundle. VersionDataConvert migrates saved data by building method names
 * from version numbers and invoking matching private methods through reflection, one version step
 * at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using System.Reflection;
using LuaInterface;
using dradevan.Tools;
/// <summary>
/// 初始化数据
/// 1、PlayerPrefs相关，主要是画质
/// 2、Model数据部分
/// 3、XML数据
/// </summary>
public class InitDataTools {

    

    #region 更新高流量数据

    #region 更新数据
    public void VersionDataConvert(float localVersion, float currentVersion) {
        Type pThisType = this.GetType();
        if (pThisType == null) { //如果反射异常则返回
            return;
        }
        BindingFlags pFlag = System.Reflection.BindingFlags.Instance |
         System.Reflection.BindingFlags.NonPublic;
        MethodInfo pTheCallingMethod = null; //要调用的方法
        // Versions are scaled by 100 and rounded to integers, so 2.02 becomes 202.
        int iLocalVersion = Mathf.RoundToInt(localVersion * 100);
        int iCurrentVersion = Mathf.RoundToInt(currentVersion * 100);
        iLocalVersion = 200;
        StringBuilder     pMethodNameSB = new StringBuilder();
        // Each step looks for a method named Version_DataUpdate_{i}To{i+1}. Example: with a
        // current version of 2.02, the loop starting at 200 tries 200To201 and then 201To202.
        for (int i = iLocalVersion; i < iCurrentVersion; i++)
        {
            // At 111 the name jumps straight to Version_DataUpdate_111To200, and i is set to 199
            // so the loop's increment continues at 200.
            if (i == 111) {
                pMethodNameSB.Append("Version_DataUpdate_");
                pMethodNameSB.Append(i);
                pMethodNameSB.Append("To");
                pMethodNameSB.Append(200);
                i = 199;//过滤111，直接跳转到200
            }
            else
            {
                pMethodNameSB.Append("Version_DataUpdate_");
                pMethodNameSB.Append(i);
                pMethodNameSB.Append("To");
                pMethodNameSB.Append(i + 1);
            }
            // Binding flags Instance | NonPublic match only private or protected instance methods.
            // A step with no matching method returns null and is skipped.
            pTheCallingMethod = pThisType.GetMethod(pMethodNameSB.ToString(),pFlag);
            if (pTheCallingMethod != null)
            {
                pTheCallingMethod.Invoke(this, null);
            }
            // Empties the builder so the next step's name does not get appended to this one.
            pMethodNameSB.Remove(0,pMethodNameSB.Length);
        }
    }

    /// <summary>
    /// 自动调用的方法在第0关，不适合，所以空置
    /// </summary>
    void Version_DataUpdate_110To111() {
        
    }

    /// <summary>
    /// 数据转换 200开头的
    /// </summary>
    void Version_DataUpdate_111To200()
    {
        ResetActivationSequence();
        InheritClockLevel();
    }
    #region 具体数据转换

    /// <summary>
    /// 重置激活码对应的索引
    /// </summary>
    void ResetActivationSequence()
    {
        Type pType = typeof(Enum_ActivationSequenceType);
        string[] pNames = Enum.GetNames(pType);
        foreach (var temp in pNames)
        {
            // Deletes the PlayerPrefs entry stored under each Enum_ActivationSequenceType name, if
            // it exists.
            if (PlayerPrefs.HasKey(temp))
            {
                PlayerPrefs.DeleteKey(temp);
            }
        }
    }

    /// <summary>
    /// 继承副本等级
    /// </summary>
    void InheritClockLevel() {
    }
    #endregion 
    #endregion
    #endregion

    #region 初始化数据
    /// <summary>
    /// 加载解析PlayerPrefs数据
    /// </summary>
    /// <param name="model"></param>
    public void InitData_PlayerPrefs(dradevan.framework.Manager_Model model)
    {
        string tempKey = null;
        tempKey = Enum_PlayerPrefsKey.KeyQuality.ToString();
        if (PlayerPrefs.HasKey(tempKey))
        {
            GodBLL.quality = (Enum_Quality)PlayerPrefs.GetInt(tempKey);
        }
        tempKey = Enum_PlayerPrefsKey.KeyFinishTeach.ToString();
        if (PlayerPrefs.HasKey(tempKey))
        {
            int temp = PlayerPrefs.GetInt(tempKey);
           // A stored 0 means teaching is still needed. Any other stored value turns teach mode
           // off.
           model.attrIsTeachMode = temp == 0 ? true : false;
        }
        else
        {
            model.attrIsTeachMode = true;//默认没有这个值的时候是1，那就是需要显示教学界面,所以改成true
        }

        // The isSkipTeach setting overrides the saved value and also saves 1, so teach mode stays
        // off on later launches.
        if (model.isSkipTeach)
        {
            model.attrIsTeachMode = false;
            PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeyFinishTeach.ToString(), 1);
            PlayerPrefs.Save();
        }

        // Both stage indices default to 1 when their keys have never been saved.
        if (PlayerPrefs.HasKey("keyStage"))
        {
            ConstValue.iStageIndex = ConstTools.GetPlayerPrefsState("keyStage");
        }
        else
        {
            ConstValue.iStageIndex = 1;
        }

        if (PlayerPrefs.HasKey("keyStageMax"))
        {
            ConstValue.iStageIndexMax = ConstTools.GetPlayerPrefsState("keyStageMax");
        }
        else
        {
            ConstValue.iStageIndexMax = 1;
        }
    }

    /// <summary>
    /// 加载解析Model数据
    /// </summary>
    /// <param name="model"></param>
    public void InitData_Base(dradevan.framework.Manager_Model  model)
    {

        //帧率设为60
        Application.targetFrameRate = 60;
        //休眠时间取消
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        model.attrIsEndless = false;
        model.attrIsPauseGlobal = false;

    }

    /// <summary>
    /// 加载解析XML数据
    /// Read_Data脚本所在路径Evbelio_Assets/Game/Script/ReadData
    /// </summary>
    public void InitData_XML()
    {
        string pathName = "Data_Xml";
        AssetBundle bundle = dradevan.framework.Manager_Memory.instance.AddRes(pathName);
        byte[] bytes = null;
        GodBLL.instance.readData = new Read_Data_33();
        LuaTable pLuaTable =   dradevan.Tools.AppTools.GetLuaTable("GameData.DataInfo_Excel");
        LuaTable pLuaTable2 = pLuaTable[1] as LuaTable;
        string tableName = null;
        int readMethodIndex = 0;
        int iCount = pLuaTable.Count;
        // Lua tables are 1-based. Each entry names a table in the bundle and the index of the read
        // method used to parse its bytes. int.Parse throws if Index is not numeric.
        for (int i = 1; i <= iCount; i++)
        {
            pLuaTable2 = pLuaTable[i] as LuaTable;
            tableName = pLuaTable2["TableName"].ToString();
            readMethodIndex = int.Parse(pLuaTable2["Index"].ToString());
            bytes = dradevan.framework.Manager_Memory.instance.GetDataFromBundle(bundle, tableName);
            GodBLL.instance.readData.ReadData_Evbelio(bytes, readMethodIndex);
        }
        //释放资源
        dradevan.framework.Manager_Memory.instance.ReleaseRes(pathName, false);
    }
    #endregion
}
