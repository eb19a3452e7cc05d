/*
 * Keeps per-stage pass flags and best star counts in two byte arrays indexed by stage number, and
 * saves each array as a '|'-joined string in PlayerPrefs through AppTools. Init must run first: it
 * sizes the arrays, loads the saved strings and computes the highest reachable stage. Set records
 * a result, keeps only improved star counts, saves both arrays and recomputes.
 */
using UnityEngine;
using System;
using System.Text;
using dradevan.Tools;

public class StageInfo_Evbelio{
    byte[] arrStagePass;
    byte[] arrStageStar;

    int iTotalStage = 5;

    /// <summary>
    /// Highest stage open to play; starts at 1 until Init recomputes it.
    /// </summary>
    int iMaxStage = 1;
    public int attrMaxStage
    {
        get
        {
            return iMaxStage;
        }
    }

    public void Init(int totalStage)
    {
        Print.cout("StageInfo_Evbelio:Init() total stage >> "+totalStage, Enum_Cout_Type.Info, Enum_Author.BJ,"yellow");
        iTotalStage = totalStage;
        // One extra slot, so stage n is stored at index n and slot 0 goes unused.
        int length = iTotalStage + 1;
        arrStagePass = new byte[length];
        arrStageStar = new byte[length];

        //Load last game progress stage.
        LoadData();

        CountMaxStage();
    }

    /// <summary>
    /// Walks down from the last stage and stops at the first passed one, leaving iMaxStage on the
    /// stage just above it. Example with 5 stages and passes [_,1,1,0,0,0]: checks 5, 4 and 3, then
    /// stops at 2, giving 3. All passed gives 5; none passed gives 1.
    /// </summary>
    void CountMaxStage()
    {
        iMaxStage = iTotalStage;

        for (int i = arrStagePass.Length - 1; i > 0; i--)
        {
            if (arrStagePass[i] == 0)
            {
                iMaxStage = i;
            }
            else
            {
                break;
            }
        }

        // The global unlock flag overrides the scan.
        if (dradevan.Tools.AppTools.isUnlockAllStage)
        {
            iMaxStage = iTotalStage;
        }

        Print.coutForce("CountMaxStage() iMaxStage >> "+ iMaxStage, Enum_Cout_Type.Info, Enum_Author.BJ, "red");
    }

    public bool IsStagePassed(int index)
    {
        if (!IsIndexCorrect(index, arrStagePass))
        {
            Print.coutForce("StageInfo_Evbelio:GetPassStage() index error", Enum_Cout_Type.Error, Enum_Author.BJ);
            return false;
        }
        return (arrStagePass[index] == 0) ? false : true;
    }

    public int GetStageStar(int index)
    {
        if (!IsIndexCorrect(index, arrStageStar))
        {
            Print.coutForce("StageInfo_Evbelio:GetStageStar() index error", Enum_Cout_Type.Error, Enum_Author.BJ);
            return 0;
        }

        return arrStageStar[index];
    }

    public void Set(int index, int star, bool passed)
    {
        Print.cout(string.Format("Save stage info. Stage index is {0}, star num is {1}", index, star), Enum_Cout_Type.Info, Enum_Author.BJ, "yellow");

        // Checks against the star array only; both arrays share one length.
        if (!IsIndexCorrect(index, arrStageStar))
        {
            Print.coutForce("StageInfo_Evbelio:Set() index error", Enum_Cout_Type.Error, Enum_Author.BJ);
            return;
        }

        // A pass flag is only ever set here, never cleared.
        if (passed)
        {
            arrStagePass[index] = 1;
        }

        // Only a higher count replaces the stored one, so replaying with fewer stars keeps the
        // best.
        int oldStar = arrStageStar[index];
        if (star > oldStar)
        {
            arrStageStar[index] = (byte)star;
        }

        //Save game data.
        string key = "Evbelio_StagePass";
        SaveData(key, arrStagePass);

        key = "Evbelio_StageStar";
        SaveData(key, arrStageStar);

        CountMaxStage();
    }
	
	
	public int GetStarNum (int stageIndex){
		if(!IsIndexCorrect(stageIndex,arrStageStar))
        {
            Print.coutForce("StageInfo_Evbelio:GetStarNum() index error", Enum_Cout_Type.Error, Enum_Author.BJ);
            return 0;
        }
        return arrStageStar[stageIndex];
	}
	

    bool IsIndexCorrect(int index, byte[] data)
    {
        if (index < 0 || index >= data.Length)
        {
            return false;
        }
        return true;
    }

    void LoadData()
    {
        string key = "Evbelio_StagePass";
        LoadData(key, ref arrStagePass);

        key = "Evbelio_StageStar";
        LoadData(key, ref arrStageStar);
    }
    /// <summary>
    /// A longer saved string is cut to the array length and a shorter one leaves the rest at zero;
    /// byte.Parse throws on entries that are not numbers from 0 to 255.
    /// </summary>
    void LoadData(string playerPrefsKey, ref byte[] array)
    {
        string dataInfo = AppTools.PlayerPrefs_Get<string>(playerPrefsKey, string.Empty);


        if (string.IsNullOrEmpty(dataInfo))
        {
            Print.cout("StageInfo_Evbelio:LoadData() 数据不存在 >> " + playerPrefsKey ,Enum_Cout_Type.Info,Enum_Author.BJ );
        }
        else
        {
            string[] arrString = dataInfo.Split('|');
            int length = Mathf.Min(arrString.Length, array.Length);
            for (int i = 0; i < length; i++)
            {
                array[i] = byte.Parse(arrString[i]);
            }
        }
    }

    /// <summary>
    /// Example: [0,1,1] is saved as "0|1|1".
    /// </summary>
    void SaveData(string playerPrefsKey, byte[] array)
    {
        StringBuilder stb = new StringBuilder();
        int length = array.Length;
        for (int i = 0; i < length; i++)
        {
            stb.Append(array[i]);
            if (i + 1 < length)
            {
                stb.Append('|');
            }
        }

        AppTools.PlayerPrefs_Set<string>(playerPrefsKey, stb.ToString());
    }


    void SaveData_StagePass()
    {
        string key = "Evbelio_StagePass";
        SaveData(key, this.arrStagePass);
    }

    void SaveData_StageStar()
    {
        string key = "Evbelio_StageStar";
        SaveData(key, this.arrStageStar);
    }
}
