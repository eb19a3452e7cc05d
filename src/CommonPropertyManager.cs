/*
 * Reads the player's common-property values from Lua game data, the parsed common-property table
 * and PlayerPrefs. Speed comes from a Lua table, with a per-mode override. The bonus, max value
 * and upgrade price come from the string row at List_Common_Data[(int)eCommon]. Upgrade levels are
 * stored under "KeyCommonLevel_" plus the property number, and the read, bonus and save methods
 * all share that key.
 */
using System;
using UnityEngine;
using dradevan;
using dradevan.Tools;

public static class CommonPropertyManager
{
    /// <summary>
    /// Only eCommon_BaseSpeed is handled; any other value returns 0.
    /// </summary>
    public static float GetCommonProperty(Enum_CommonProperty eCommon)
    {
        if (eCommon == Enum_CommonProperty.eCommon_BaseSpeed)
        {
            float fSpeed = 0f;

            LuaInterface.LuaTable table_Speed = AppTools.GetLuaTable("GameData.BaseData_Role_Common");
            if (table_Speed != null)
            {
                // The Lua value is unboxed as double, so the entry must hold a double before it is
                // narrowed to float.
                fSpeed = (float)(double)table_Speed["BaseSpeed"];
            }

            if (ConstValue.attrStageMode == Enum_StageMode.故事模式)
            {
                object[] oo = AppTools.CallLuaFunction(AppTools.LuaScript_GameDataTools, "StageInfo_Speed", ConstValue.iStageIndex);
                double doubleValue = AppTools.GetLuaFunctionResult<double>(oo, 0);

                // A stage value that is not positive keeps the table's BaseSpeed.
                if (doubleValue > 0)
                {
                    fSpeed = (float)doubleValue;
                }
            }
            else if(ConstValue.attrStageMode == Enum_StageMode.无尽模式)
            {
                fSpeed = (float)(double)table_Speed["BaseSpeed_Endless"];
            }

            return fSpeed;
        }
       
        return 0f;
    }

    public static int GetFinalMaxValue(Enum_CommonProperty eCommon)
    {
        //最终属性的最大值
        Read_Data_Node node = GodBLL.publicData.List_Common_Data[(int)eCommon];
        return Int32.Parse(node.strStageStarData[(int)Enum_StageStarData.CommonProperty_MaxValue]);
    }

    public static float GetAddedCommonProperty(Enum_CommonProperty eCommon)
    {
        string strKey_Level = "KeyCommonLevel_" + (int)eCommon;
        int iLevel_Current = 0;
        if (PlayerPrefs.HasKey(strKey_Level))
        {
            iLevel_Current = PlayerPrefs.GetInt(strKey_Level);
        }

        Read_Data_Node node = GodBLL.publicData.List_Common_Data[(int)eCommon];
        // Invariant culture makes "0.5" parse the same on every locale. For example, a delta of
        // 0.5 at level 4 gives 2.0, and a missing key gives level 0 and so 0.
        float iDelta = float.Parse(node.strStageStarData[(int)Enum_StageStarData.CommonProperty_AddValueEachLv], System.Globalization.CultureInfo.InvariantCulture);
        return iDelta * iLevel_Current;
    }

    public static int Get_Level_ShuXing(int ID)
    {
        string strKey_Level = "KeyCommonLevel_" + ID;
        int level = 0;
        if (PlayerPrefs.HasKey(strKey_Level))
        {
            level = PlayerPrefs.GetInt(strKey_Level);
        }
        return level;
    }

    public static int Get_Money_LevelUp(Enum_CommonProperty eCommon, int iLevelOld)
    {
        Read_Data_Node node = GodBLL.publicData.List_Common_Data[(int)eCommon];
        string str = node.strStageStarData[(int)Enum_StageStarData.CommonProperty_Price];
        // Prices are separated by '*', one per level, and indexed by the current level. For
        // "100*200*400", level 2 costs 400 and level 3 returns -1.
        string[] str_Price = str.Split('*');
        if (iLevelOld < str_Price.Length)
        {
            return System.Int32.Parse(str_Price[iLevelOld]);
        }
        return -1;
    }

    public static void Save_Level_ShuXing(int ID, int level)
    {
        // ID must equal the (int) enum value, or GetAddedCommonProperty will not see this level.
        string strKey_Level = "KeyCommonLevel_" + ID;

        PlayerPrefs.SetInt(strKey_Level, level);
        PlayerPrefs.Save();
        Debug.Log(strKey_Level + "  " + level);
    }
}
