/*
 * Holds the player's persistent economy state (coins, diamonds, score, account level and
 * experience, and per-item counts) along with the shop, mission, activity and stage tables that
 * other code fills in. Currency-like fields are kept in encoded form; each attr property decodes
 * on read, and its setter encodes and then writes straight to PlayerPrefs. Item counts live in
 * arrItemNum, indexed by Enum_ItemID, and are saved as one '|'-joined string after every change.
 * The item-change methods first send coin-type IDs to the coin balance, then run the trial-item
 * check, clamp at zero, cap trial items and save. Lookup helpers scan
 * GodBLL.publicData.list_DaoJu_EachOf to map between five-digit item IDs, enum indexes, names and
 * icons. The constructor runs InitData so that the key and the stored values are in place before
 * any property is used.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using dradevan.Tools;
using dradevan.Item;
using System;
using System.Text;

/// <summary>
/// Encode, Decode, iKeyIndex, GetKeyByIndex and CreateKey are not declared here and come from
/// EncryptionData; every private int read through an attr property holds the encoded form, never
/// the plain amount.
/// </summary>
public class PublicData : EncryptionData
{
    /// <summary>
    /// Encoded value; read and write it only through attrJinBi so that the value stays encoded and
    /// gets persisted.
    /// </summary>
    private int iJinBi = 0;//钱币
    private int iGouYu = 0;//钻石
    /// <summary>
    /// One encoded count per Enum_ItemID value, indexed by (int)id. LoadItemNum sets its length
    /// from the model's attrItemNum, so any id at or beyond that length throws
    /// IndexOutOfRangeException.
    /// </summary>
    private int[] arrItemNum;

    private int iChengJiu = 0;//积分

    private int iAccountLevel = 10 + 1; //账号等级
    private int iAccountExp = 0; //账号经验

    /// <summary>
    /// The four endless-mode values are never persisted: InitData resets them to Encode(0) on every
    /// start, and their setters skip Save.
    /// </summary>
    private int iHappyEndlessTime = 0;//无尽模式时间
    private int iHappyEndlessMaxTime = 0;//无尽模式最大时间
    private int iHappyPoint = 0;//无尽模式积分
    private int iHappyReviveNum = 0;//无尽模式续命次数

    /// <summary>
    /// Created in the constructor after InitData has run.
    /// </summary>
    public LiBaoPushBLL liBaoPushBLL;

    /// <summary>
    /// Raised only by JinBi_Add, after the balance has been stored. Setting attrJinBi directly, or
    /// adding coins through AddJinBi_No_PiaoZi, does not raise it.
    /// </summary>
    public delegate void delegate_JinBi_Add();
    public delegate_JinBi_Add On_JinBi_Add;

    /// <summary>
    /// Raised only by JinBi_Cut, and only when the deduction succeeds.
    /// </summary>
    public delegate void delegate_JinBi_Cut();
    public delegate_JinBi_Cut On_JinBi_Cut;


    /// <summary>
    /// InitData must come first: it sets up the key index and fills every encoded field and
    /// arrItemNum before anything else touches them.
    /// </summary>
    public PublicData()
    {
        // 数据初始化
        InitData();

        liBaoPushBLL = new LiBaoPushBLL();
    }


    /// <summary>
    /// ChangeItemNum_ShowPopupLabel only ever sets this to true; no method in this class sets it
    /// back to false.
    /// </summary>
    public bool is_popupLabel = false;




    // 本数据用于记录该角色的 三围: 速度(type 0)，技能(type 1)，耐力(type 2)，自动飞行时间(type 3)，技能(type 4)
    public static float[,] fRoleAttribute = 
	{
		{0, 2, 5, 8, 10}, // 液态上
		{0, 0.5f, 1, 1.5f, 2}, // 固体下
        {0, 0.5f, 1, 1.5f, 2}, // 气体左
		{0, 0.2f, 0.4f, 0.6f, 0.8f}, // 等离子态右
		{0, 0.2f, 0.4f, 0.6f, 0.8f},// 等离子态
	};

    /// <summary>
    /// One row per RoleData.NSNS_FormType, indexed by (int)form, with one column per
    /// Enum_RoleAttrIndex member (16 of each). The Price_LevelUp column is a '*'-separated list of
    /// per-level costs, and the Type_Buy and Type_LevelUp columns hold numeric Enum_GoldOrDiamond
    /// values that are parsed with Enum.Parse.
    /// </summary>
    public static string[,] arrRoleAttr =
    {
        { "0", "李教练", "head_6", "5", "26", "5", "801", string.Empty,  "1",  "1",  "1","2000*3000*9000*15000","0","1500","美女健身教练，你还是胖子因为你还没遇到她", "所有道具时间延长"},
        { "1", "广场舞大妈", "head_3",   "5",  "28",  "5",  "101",  string.Empty,  "5",  "16",  "1", "3000*7000*12000*20000","0","1500","在广场舞大妈出现时不由自主的会吸引周围的目光。", "冲刺带磁铁" },
        { "2","理工男", "head_4",   "5", "32", "5", "201", string.Empty, "3",  "100",  "1", "2000*6000*11000*18000","1","1500","智商碾压型冲客。人的自豪感很多都是来自于自身最好的东西" ,"免费使用记录仪"},
        { "3","乐小白", "head_5",   "5", "28",  "5", "301" ,"302",  "1", "15000",  "1", "3000*7000*12000*20000","0","1500","年轻给予小白无尽的活力。快乐给她带来更多的财富" ,  "免费进行高级冲刺"},
        { "4","嘻哈男孩", "head_7",   "5", "30",  "5", "401", string.Empty, "4",  "2",  "2", "100*300*500*800","1","1500","呦呦切克闹！Hip-hop之力附体。", "冲刺带护盾"},
        { "5","欢乐主播", "head_8",   "5",  "30",  "5", "501", string.Empty, "1",  "20000",  "1", "2000*6000*11000*18000","1","1500","还在担心时间不够吗。冲刺就能补充剩余时间，女主播带给你无尽的乐趣。"    ,  "冲刺增加时间"  },
        { "6","兔女郎", "head_9",   "3", "32",  "5", "601",  string.Empty, "2",  "1500",  "2","100*300*500*800","1","1500","兔女郎给你带来无与伦比的爽快感。冲刺一次觉得不爽？那就两次，三次。最多可以拥有五次冲刺机会！", "连续冲刺多次" }
    };

    /// <summary>
    /// Coin cost indexed by [role index, current level], 5 by 5. LvevlUpJinBi turns a level of 5 or
    /// more into -1, and GetCurrRole_JinBi treats a cost of 0 (level 0) as "cannot upgrade".
    /// </summary>
    private int[,] data_LevelUp_JinBi =
	{
		{0, 99, 299, 2999, 5999}, // 液态上
		{0, 99, 299, 2999, 5999}, // 固体下
        {0, 99, 299, 2999, 5999}, // 气体左
		{0, 99, 299, 2999, 5999}, // 等离子态右
		{0, 99, 299, 2999, 5999},// 等离子态
	};
    //购买冲客
    public int[] data_BuyRole = new int[5];

    #region 指挥家数据存储区

    //可升级的道具
    public List<DaoJu_Node_33> list_DaoJu_ShengJi = new List<DaoJu_Node_33>();

    //可出售的道具
    public List<DaoJu_Node_33> list_DaoJu_ChuShou = new List<DaoJu_Node_33>();

    //礼包道具
    public List<DaoJu_Node_33> list_DaoJu_LiBao = new List<DaoJu_Node_33>();

    //每件道具
    public List<DaoJu_Node_33> list_DaoJu_EachOf = new List<DaoJu_Node_33>();

    //商城数据存储区
    public List<Read_Data_Node> list_ShangCheng_DaoJu_Data_NB = new List<Read_Data_Node>();

    //商城数据存储区
    public Dictionary<int,Read_Data_Node> Dic_ShangCheng_RMB_Data = new Dictionary<int, Read_Data_Node>();
    //商城数据存储区
    public Dictionary<int,Read_Data_Node> Dic_Shop_Game_Data = new Dictionary<int, Read_Data_Node>();

    //排行榜加载数据存储区
    public List<Read_Data_Node> list_PaiHangBang_Data = new List<Read_Data_Node>();
    
    //欢乐商城数据存储区
    public List<Read_Data_Node> list_HuanLeShangCheng_Data = new List<Read_Data_Node>();
    
    //签到数据存储区
    public List<Read_Data_Node> list_Sign_DaoJu_Data = new List<Read_Data_Node>();

    //Tips提示加载数据
    public List<Read_Data_Node> list_Tips = new List<Read_Data_Node>();
    /// <summary>
    /// Tip rows keyed by integer ID, kept apart from the ordered list_Tips.
    /// </summary>
    public Dictionary<int, Read_Data_Node> dic_TipContent = new Dictionary<int, Read_Data_Node>();
    //无尽模式表
    public Hashtable tableHappyEndlessExpandData = new Hashtable();

    //任务存储区
    public List<MissionOther_Node> list_Mission_Other = new List<MissionOther_Node>();

    public MissionOther_Node[] missionOther;

    public StageStar_Node StageStar_Node_Teach;

    public Enum_StartGame_Effect enumStartGameEffect = Enum_StartGame_Effect.None;

    //存储关卡成就奖励的
    public Dictionary<int, StageStar_Node> List_JiangLi_Stage = new Dictionary<int, StageStar_Node>();

    //有效期道具的活动
    public List<Active_Data_Node> List_Active_Data = new List<Active_Data_Node>();
    /// <summary>
    /// Activity rows searched by Get_Active_Drop_Data on their enumActivityDropMode; the first row
    /// whose mode matches the stage mode is returned.
    /// </summary>
    public List<Active_Data_Node> List_Active_Data_Drop = new List<Active_Data_Node>();
    public List<Active_Data_Node> List_Active_Data_ZhuanPan = new List<Active_Data_Node>();

    //钻石数据存储区
    public List<Read_Data_Node> List_ZuanShi_Data = new List<Read_Data_Node>();

    //小技能数据存储区
    public Dictionary<int, Read_Data_Node> List_Skill_Data = new Dictionary<int, Read_Data_Node>();
    public Dictionary<int, Read_Data_Node> List_Common_Data = new Dictionary<int, Read_Data_Node>();

    //星星特权数据存储区
    public Dictionary<int, Read_Data_Node> Dic_StarOpen_Data = new Dictionary<int, Read_Data_Node>();

    //主线任务数据存储区
    public List<MissionMain_Data_Node> list_Mission_Main = new List<MissionMain_Data_Node>();

    /// <summary>
    /// PlayerPrefs key for index_Mission_Main, read and written by Have_MissionMainPlayerPrefs and
    /// Save_MissionMainPlayerPrefs.
    /// </summary>
    public string key_Mission_Main = "KeyMissionMainIndex";
    #endregion



    /// <summary>
    /// A compound assignment such as attrJinBi += 5 decodes, adds, re-encodes and calls Save, which
    /// flushes PlayerPrefs every time. Large loops of small changes therefore write to disk once
    /// per step.
    /// </summary>
    public int attrJinBi
    {
        get { return Decode(iJinBi); }
        set
        {
            iJinBi = Encode(value);
            Save(Enum_PlayerPrefsKey.KeyMoneyNum, iJinBi);
        }
    }

    public int attrGouYu
    {
        get { return Decode(iGouYu); }
        set
        {
            // This reads attrGouYu through GodBLL.publicData before the assignment below, so the
            // log shows the value as it was before the change.
            dradevan.Tools.Print.cout("GodBLL.publicData.attrGouYu " + GodBLL.publicData.attrGouYu, dradevan.Tools.Enum_Cout_Type.Info, dradevan.Tools.Enum_Author.BJ, "yellow");
            iGouYu = Encode(value);
            // What gets stored is the encoded int, the same form that Load reads back into iGouYu.
            Save(Enum_PlayerPrefsKey.KeyGouYuNum, iGouYu);
        }
    }

    public int attrChengJiu
    {
        get { return Decode(iChengJiu); }
        set
        {
            iChengJiu = Encode(value);
            Save(Enum_PlayerPrefsKey.KeyChengJiuNum, iChengJiu);
        }
    }

    public int attrAccountLevel
    {
        get { return Decode(iAccountLevel); }
        set
        {
            iAccountLevel = Encode(value);
            Save(Enum_PlayerPrefsKey.KeyAccountLevel, iAccountLevel);
        }
    }

    public int attrAccountExp
    {
        get { return Decode(iAccountExp); }
        set
        {
            iAccountExp = Encode(value);
            Save(Enum_PlayerPrefsKey.KeyAccountExp, iAccountExp);
        }
    }

    /// <summary>
    /// Unlike the other attr properties, the endless-mode setters only encode and never call Save.
    /// </summary>
    public int attrHappyEndlessTime
    {
        get { return Decode(iHappyEndlessTime); }
        set { iHappyEndlessTime = Encode(value); }
    }

    public int attrHappyEndlessMaxTime
    {
        get { return Decode(iHappyEndlessMaxTime); }
        set { iHappyEndlessMaxTime = Encode(value); }
    }

    public int attrHappyPoint
    {
        get { return Decode(iHappyPoint); }
        set { iHappyPoint = Encode(value); }
    }

    public int attrHappyReviveNum
    {
        get { return Decode(iHappyReviveNum); }
        set { iHappyReviveNum = Encode(value); }
    }

    /// <summary>
    /// The key has to be settled before any Encode call below, because Load and the reset lines
    /// after it both produce encoded values.
    /// </summary>
    void InitData()
    {
        string keyIndex = Enum_PlayerPrefsKey.KeyPublicDataKeyIndex.ToString();
        // When a key index is already stored, the same key is selected again, so values saved in
        // an earlier run stay readable. On the first run a new key is created and its index is
        // saved at once.
        if (PlayerPrefs.HasKey(keyIndex))
        {
            iKeyIndex = PlayerPrefs.GetInt(keyIndex);
            GetKeyByIndex(iKeyIndex);
        }
        else
        {
            CreateKey();
            PlayerPrefs.SetInt(keyIndex, iKeyIndex);
            PlayerPrefs.Save();
        }
        // Each Load takes the raw stored int when the key exists, and Encode(0) when it does not.
        // The field initializers above are therefore always overwritten.
        Load(Enum_PlayerPrefsKey.KeyMoneyNum, ref iJinBi);
        Load(Enum_PlayerPrefsKey.KeyGouYuNum, ref iGouYu);
        Load(Enum_PlayerPrefsKey.KeyChengJiuNum, ref iChengJiu);
        Load(Enum_PlayerPrefsKey.KeyAccountLevel, ref iAccountLevel);
        Load(Enum_PlayerPrefsKey.KeyAccountExp, ref iAccountExp);
        LoadItemNum();

        // Endless-mode values start at zero on every launch.
        iHappyEndlessTime = Encode(0);
        iHappyEndlessMaxTime = Encode(0);
        iHappyPoint = Encode(0);
        iHappyReviveNum = Encode(0);
    }


    /// <summary>
    /// 冲客用
    /// </summary>
    public int GetItemNum_Evbelio(int id)
    {
        // No range check is done: an id outside arrItemNum, or -1, throws.
        int num = Decode(arrItemNum[id]);
        return num;
    }

    public int GetItemNum(dradevan.Item.Enum_ItemID id)
    {
        return GetItemNum_Evbelio((int)id);
    }

    /// <summary>
    /// For coin-type IDs, AddJinBi adds num to the coin balance rather than setting a count. For
    /// example, SetItemNum_Evbelio((int)XiaoJinBi, 10) adds 10 coins.
    /// </summary>
    public void SetItemNum_Evbelio(int id, int num)
    {
        if (AddJinBi(id, num))
        {
            return;
        }

        // Other IDs get the count replaced outright, with no clamp and no trial-item check, and
        // then the whole array is saved.
        arrItemNum[id] = Encode(num);
        SaveItemNum();
    }

    public void SetItemNum(dradevan.Item.Enum_ItemID id, int num)
    {
        SetItemNum_Evbelio((int)id, num);
    }

    /// <summary>
    /// 冲客用
    /// </summary>
    public void ChangeItemNum_Evbelio(int id, int delta)
    {
        // -1 is rejected before the array is indexed, because From_ID5_To_EnumIndex returns -1 for
        // unknown IDs.
        if (id == -1)
        {
            Debug.LogError("道具编号错误.");
            return;
        }

        if (AddJinBi(id, delta))
        {
            return;
        }

        // This path skips Judge_ShiYong_TurnTo and WhenSaveItemEvent, so trial items are neither
        // capped at 9 nor routed to the role view here.
        int num = GetItemNum_Evbelio(id);
        num += delta;
        // The clamp keeps counts non-negative. For example, a count of 3 with delta -5 gives -2,
        // which is stored as 0.
        num = Mathf.Clamp(num, 0, int.MaxValue);
        arrItemNum[id] = Encode(num);
        SaveItemNum();
    }

    #region ChangeItemNum

    /// <summary>
    /// The main item-change path. It runs in this order: validate the id, set the popup flag, route
    /// coins to JinBi_Add, run the trial-item check (which may abort), add and clamp at 0, cap
    /// trial items at 9, encode and save, then refresh the guard count display for Revive_2.
    /// </summary>
    public void ChangeItemNum_ShowPopupLabel(dradevan.Item.Enum_ItemID id, int num, bool popupLabel)
    {
        Debug.Log("改变道具数量 Enum_ItemID: " + id + "  " + num + "   popupLabel: " + popupLabel);
        // Enum_ItemID.None marks "no item". Passing it through would index arrItemNum at None's
        // numeric value.
        if (id == null || id == dradevan.Item.Enum_ItemID.None)
        {
            Debug.LogError("道具编号错误.");
            return;
        }
        
        // Only a true value is written; passing false leaves any earlier true flag in place.
        if (popupLabel)
            is_popupLabel = popupLabel;

        // Coin-type IDs stop here; their count slot in arrItemNum is never touched.
        if (AddJinBi(id, num))
        {
            return;
        }

        int current = GetItemNum(id);

        // A false result means the item is a trial item with no roleType_level data, and the count
        // is left unchanged.
        if (!Judge_ShiYong_TurnTo(current, num, id))
        {
            return;
        }

        current += num;
        if (current < 0)
        {
            current = 0;
        }

        // The cap runs after the clamp, so a trial item at 7 plus 5 becomes 12 and is then stored
        // as 9.
        WhenSaveItemEvent(id, ref current);
        arrItemNum[(int)id] = Encode(current);
        SaveItemNum();


        // The UI refresh happens only when both GameMainBLL.instance and its uiRootBLL exist, so
        // this method also works outside the main game scene.
        if (id == dradevan.Item.Enum_ItemID.Revive_2)
        {
            if (GameMainBLL.instance != null)
            {
                if (GameMainBLL.instance.uiRootBLL != null)
                {
                    GameMainBLL.instance.uiRootBLL.Draw_ShouHu_Num();
                }
            }
        }
    }

    public void ChangeItemNum(dradevan.Item.Enum_ItemID id, int num)
    {
        ChangeItemNum_ShowPopupLabel(id, num, false);
    }

    /// <summary>
    /// 判断 试用转正
    /// </summary>
    private bool Judge_ShiYong_TurnTo(int current, int num, dradevan.Item.Enum_ItemID id)
    {
        if (current == 0 && num > 0)
        {
            int ID_Item5 = From_EnumIndex_To_ID5(id);

            if (Is_In_ShiYong_ID_5(ID_Item5))
            {
                Debug.LogError("试用道具5位数编号:" + ID_Item5 + "  增加" + num + "个");
                // The locals start empty and 0 because Get_JiangLi_DaoJu_Times_Level_ShiYong
                // leaves its ref arguments untouched when the ID is not found. An empty string
                // therefore means "not found".
                string str_type_level = string.Empty;
                int times = 0;
                Get_JiangLi_DaoJu_Times_Level_ShiYong(ID_Item5, ref str_type_level, ref times);
                if (string.IsNullOrEmpty(str_type_level))
                {
                    Debug.LogError("-------->试用道具 错误!!");
                    return false;
                }
                else
                {
                    string[] s_str = str_type_level.Split('*');
                    // For example, a roleType_level of "3*2" sets tempRoleType to
                    // (NSNS_FormType)3. int.Parse throws when the first part is not numeric.
                    tempRoleType = (RoleData.NSNS_FormType)int.Parse(s_str[0]);
                    Click_ShiYong(tempRoleType, TurnTo_Role_View, 1);
                }
            }
        }

        return true;
    }
    /// <summary>
    /// Shared between Judge_ShiYong_TurnTo, which sets it, and TurnTo_Role_View, which reads it
    /// later as a callback.
    /// </summary>
    private RoleData.NSNS_FormType tempRoleType = RoleData.NSNS_FormType.Lgn;
    /// <summary>
    /// Makes tempRoleType the active form, persists it under KeyUseForm and opens the role view
    /// prefab. Other UI is cleared only when the prefab was actually created, because a null
    /// Transform tests false.
    /// </summary>
    public void TurnTo_Role_View()
    {
        Debug.LogError("跳入冲客界面对应角色处");
        GodBLL.formType_NSNS = tempRoleType;
        ConstTools.SetPlayerPrefsState(Enum_PlayerPrefsKey.KeyUseForm.ToString(), (int)tempRoleType);
        Transform pref = ConstTools.NewPrefab(Enum_PrefabName.HuaZhuangJianRoot_33.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
        if (pref)
        {
            GodBLL.instance.ClearUI_NoAll(Enum_PrefabName.HuaZhuangJianRoot_33.ToString());
        }
    }

    /// <summary>
    /// Same flow as ChangeItemNum_ShowPopupLabel, with two differences: coins go through
    /// AddJinBi_No_PiaoZi, which writes attrJinBi directly without raising On_JinBi_Add, and
    /// is_popupLabel is left alone.
    /// </summary>
    public void ChangeItemNum_No_PiaoZi(dradevan.Item.Enum_ItemID id, int num)
    {
        if (id == null || id == dradevan.Item.Enum_ItemID.None)
        {
            Debug.LogError("道具编号错误.");
            return;
        }

        if (AddJinBi_No_PiaoZi(id, num))//金币类对待
        {
            return;
        }

        int current = GetItemNum(id);

        if (!Judge_ShiYong_TurnTo(current, num, id))
        {
            return;
        }

        current += num;
        if (current < 0)
        {
            current = 0;
        }

        WhenSaveItemEvent(id, ref current);
        arrItemNum[(int)id] = Encode(current);
        SaveItemNum();

        if (id == dradevan.Item.Enum_ItemID.Revive_2)
        {
            if (GameMainBLL.instance != null)
            {
                if (GameMainBLL.instance.uiRootBLL != null)
                {
                    GameMainBLL.instance.uiRootBLL.Draw_ShouHu_Num();
                }
            }
        }
    }


    /// <summary>
    /// 增加数量前事件触发
    /// </summary>
    private void WhenSaveItemEvent(dradevan.Item.Enum_ItemID id, ref int current)
    {
        int ID_Item5 = From_EnumIndex_To_ID5(id);

        if (Is_In_ShiYong_ID_5(ID_Item5))
        {
            if (current > 9)
                current = 9;
        }
    }

    /// <summary>
    /// 是否为试用道具
    /// </summary>
    public bool Is_In_ShiYong_ID_5(int ID_5)
    {
        // Half-open range: 50010 counts as a trial item, 50100 does not.
        if (ID_5 >= 50010 && ID_5 < 50100)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 是否为礼包道具
    /// </summary>
    public bool Is_In_LiBao_ID_5(int ID_5)
    {
        // Both ends are exclusive, so this holds for 30001 through 39999.
        if (ID_5 > 30000 && ID_5 < 40000)
        {
            return true;
        }
        return false;
    }
    
    public bool Is_In_ZuanShi_Enum(dradevan.Item.Enum_ItemID itemId)
    {
        // Depends on the declaration order of Enum_ItemID: every member numerically between
        // xiaozuanshi and zuanshi_100 counts.
        if (itemId >= Enum_ItemID.xiaozuanshi && itemId <= Enum_ItemID.zuanshi_100)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 是否为钻石
    /// </summary>
    public bool Is_In_ZuanShi_ID5(int id_5)
    {
        // Inclusive range of five IDs, 40020 through 40024.
        if (id_5 >= 40020 && id_5 <= 40024)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 是否为礼盒
    /// </summary>
    public bool Is_In_LiHe_ID_5(int ID_5)
    {
        // An explicit set of five IDs; they all also pass Is_In_LiBao_ID_5.
        if (ID_5 == 30037 || ID_5 == 30038 || ID_5 == 30039||ID_5==30052 || ID_5== 30054)
        {
            return true;
        }
        return false;
        
    }
    
    public void ChangeItemNum(int ID_5, int num)
    {
        // An unknown five-digit ID becomes -1 cast to Enum_ItemID, which then goes into the
        // overload that checks only for None.
        ChangeItemNum((dradevan.Item.Enum_ItemID)From_ID5_To_EnumIndex(ID_5), num);
    }


    /// <summary>
    /// Splits text_piaoZi as "ID*count". For example, "30037*2" gives ID_5 30037 and num 2. Parts
    /// after the second are ignored, a string with no '*' gives 0 and 0, and non-numeric parts
    /// throw.
    /// </summary>
    public void From_NewItemGroup_To_Item(DaoJu_Node_33 node, ref int ID_5, ref int num)
    {
        string[] group_one = node.text_piaoZi.Split('*');

        if (group_one.Length > 1)
        {
            ID_5 = int.Parse(group_one[0]);
            num = int.Parse(group_one[1]);
        }

        else
        {
            ID_5 = 0;
            num = 0;
        }
    }

    /// <summary>
    /// Same add, clamp, cap and save sequence as the other overloads, without the popup flag and
    /// without the Revive_2 display refresh.
    /// </summary>
    public void ChangeItemNum(dradevan.Item.Enum_ItemID id, int num,bool bShow)
    {
        if (id == null || id == Enum_ItemID.None)
        {
            Debug.LogError("道具编号错误.");
            return;
        }

        if (AddJinBi(id, num))
        {
            return;
        }

        int current = GetItemNum(id);

        if (!Judge_ShiYong_TurnTo(current, num, id))
        {
            return;
        }

        current += num; if (current < 0)
        {
            current = 0;
        }

        WhenSaveItemEvent(id, ref current);
        arrItemNum[(int)id] = Encode(current);

        SaveItemNum();
    }
    
    public void ChangeItemNum(int ID_5, int num,bool bShow)
    {
        ChangeItemNum((dradevan.Item.Enum_ItemID)From_ID5_To_EnumIndex(ID_5), num,bShow);
    }
    #endregion

    /// <summary>
    /// Adds multiple times the face value of the diamond item to attrGouYu and reports the added
    /// amount through iValue. For example, zuanshi_5 with multiple 3 adds 15 and sets iValue to 15.
    /// Any other id leaves attrGouYu and iValue unchanged.
    /// </summary>
    public void Change_Num_ZuanShi(dradevan.Item.Enum_ItemID id, int multiple, bool isPiaoZi, ref int iValue)
    {
        int pianYi = 0;
        int index_x = 0;
        int iNum = 0;
        switch (id)
        {
            case dradevan.Item.Enum_ItemID.xiaozuanshi:
                iNum = multiple;
                attrGouYu += iNum;
                iValue = iNum;
                break;
            case dradevan.Item.Enum_ItemID.zuanshi_5:
                iNum = 5 * multiple;
                attrGouYu += iNum;
                iValue = iNum;
                break;
            case dradevan.Item.Enum_ItemID.zuanshi_100:
                iNum = 100 * multiple;
                attrGouYu += iNum;
                iValue = iNum;
                break;
            default:
                isPiaoZi = false;
                break;
        }

        if (multiple == 0)
        {
            isPiaoZi = false;
        }
    }


    /// <summary>
    /// 小钻石兑换大钻石 ---冲客界面用
    /// </summary>
    public void Change_Num_XiaoZuanShi(int multiple, bool isPiaoZi)
    {
        // The amount is added one to one, with no face-value multiplier.
        attrGouYu += multiple;


        if (multiple == 0)
        {
            isPiaoZi = false;
        }
    }



    public void ZuanShi_Num(int ID_5, ref int num)
    {
        DaoJu_Node_33 node = Get_DaoJu_Node(ID_5);
        if (node != null)
        {
            int itemId = node.enumIndex;
            num = 0;//没数量

        }
        else
        {
            num = 0;//没数量
        }
    }

    /// <summary>
    /// 加金币
    /// </summary>
    /// <param name="id">编号</param>
    /// <param name="multiple">数量</param>
    public bool AddJinBi_No_PiaoZi(dradevan.Item.Enum_ItemID id, int multiple)
    {
        switch (id)
        {
            case dradevan.Item.Enum_ItemID.DaCaiBuDai:
                {
                    attrJinBi += 300 * multiple;
                    return true;
                }
            case dradevan.Item.Enum_ItemID.ZhongCaiBuDai:
                {
                    attrJinBi += 100 * multiple;
                    return true;
                }
            case dradevan.Item.Enum_ItemID.XiaoCaiBuDai:
                {
                    attrJinBi += 50 * multiple;
                    return true;
                }
            case dradevan.Item.Enum_ItemID.XiaoJinBi:
            case dradevan.Item.Enum_ItemID.ZhongJinBi:
            case dradevan.Item.Enum_ItemID.DaJinBi:
                {
                    attrJinBi += multiple;
                    return true;
                }
        }

        return false;
    }

    /// <summary>
    /// 加金币
    /// </summary>
    /// <param name="id">编号</param>
    /// <param name="multiple">数量</param>
    private bool AddJinBi(int id, int multiple)
    {
        return AddJinBi((dradevan.Item.Enum_ItemID)id, multiple);
    }

    /// <summary>
    /// Same amounts and return rule as AddJinBi_No_PiaoZi, but credits through JinBi_Add so that
    /// On_JinBi_Add listeners are notified. A negative multiple lowers the balance, because
    /// JinBi_Add has no sign check.
    /// </summary>
    private bool AddJinBi(dradevan.Item.Enum_ItemID id, int multiple)
    {
        switch (id)
        {
            case dradevan.Item.Enum_ItemID.DaCaiBuDai:
                {
                    JinBi_Add(300 * multiple);

                    return true;
                }
            case dradevan.Item.Enum_ItemID.ZhongCaiBuDai:
                {
                    JinBi_Add(100 * multiple);
                    return true;
                }
            case dradevan.Item.Enum_ItemID.XiaoCaiBuDai:
                {
                    JinBi_Add(50 * multiple);
                    return true;
                }
            case dradevan.Item.Enum_ItemID.XiaoJinBi:
            case dradevan.Item.Enum_ItemID.ZhongJinBi:
            case dradevan.Item.Enum_ItemID.DaJinBi:
                {
                    JinBi_Add(multiple);
                    return true;
                }
        }

        return false;
    }


    /// <summary>
    /// 保存 int 值
    /// </summary>
    public void Save(Enum_PlayerPrefsKey key, int num)
    {
        PlayerPrefs.SetInt(key.ToString(), num);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 加载 int 值
    /// </summary>
    private void Load(Enum_PlayerPrefsKey key, ref int num)
    {
        string keyString = key.ToString();
        if (PlayerPrefs.HasKey(keyString))
        {
            // A stored value is taken as-is, because Save wrote the encoded form.
            num = PlayerPrefs.GetInt(keyString);
        }
        else
        {
            num = 0;
            // A missing key yields Encode(0) rather than a raw 0, so the field still decodes to
            // zero.
            num = Encode(num);
        }
    }

    /// <summary>
    /// 保存 道具 值
    /// </summary>
    public void SaveItemNum()
    {
        string key = Enum_PlayerPrefsKey.KeyItemNum.ToString();

        StringBuilder sb = new StringBuilder();

        int count = arrItemNum.Length;
        for (int i = 0; i < count; i++)
        {
            sb.Append(arrItemNum[i]);
            if (i + 1 < count)
            {
                sb.Append('|');
            }
        }

        PlayerPrefs.SetString(key, sb.ToString());
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 加载 道具值
    /// </summary>
    private void LoadItemNum()
    {
        string key = Enum_PlayerPrefsKey.KeyItemNum.ToString();
        int ItemNum = dradevan.framework.Manager_BLL.instance.model.attrItemNum;

        if (PlayerPrefs.HasKey(key))
        {
            string sumString = PlayerPrefs.GetString(key);
            string[] sb = sumString.Split('|');
            int length = sb.Length;
            arrItemNum = new int[ItemNum];
            InitItemNum();

            length = Mathf.Min(length, ItemNum);
            for (int i = 0; i < length; i++)
            {
                // Entries are copied in their encoded form, without a Decode/Encode round trip. A
                // non-numeric entry makes int.Parse throw.
                arrItemNum[i] = int.Parse(sb[i]);
            }
        }
        else
        {
            arrItemNum = new int[ItemNum];

            InitItemNum();
        }
    }

    /// <summary>
    /// Sets every slot to Encode(0), not to a raw 0, so reads through Decode return zero.
    /// </summary>
    private void InitItemNum()
    {
        if (arrItemNum == null)
            return;

        int count = arrItemNum.Length;
        for (int i = 0; i < count; i++)
        {
            arrItemNum[i] = 0;
            arrItemNum[i] = Encode(arrItemNum[i]);
        }
    }

    /// <summary>
    /// 等级提升金币
    /// </summary>
    public int LvevlUpJinBi(int index, int level)
    {
        if (level >= 5)
        {
            return -1;
        }
        else
        {
            return data_LevelUp_JinBi[index, level];
        }
    }

    /// <summary>
    /// 获取当前冲客升级金币数额 并判断 升级
    /// </summary>
    public bool GetCurrRole_JinBi(RoleData.RoleType role)
    {
        int currRole = GodBLL.GetTypeName(role);
        int currLevel = GodBLL.roleData[currRole].level;
        int jinBi = LvevlUpJinBi(currRole, currLevel);

        if (currLevel >= GodBLL.roleData[currRole].levelMax)
        {
            return false;
        }
        else if (jinBi == 0 || jinBi == -1)
        {
            return false;
        }
        else
        {
            if (attrJinBi >= jinBi)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// 获取当前武器升级金币数额 并判断 升级
    /// </summary>
    public bool GetCurrWeapon_JinBi(RoleData.RoleType role)
    {
        return false;
    }

    /// <summary>
    /// 获取等级
    /// </summary>
    /// <returns></returns>
    private int GetLevelWeapon(int index)
    {
        int currRole = (int)GodBLL.roleType;
        RoleData roleData = GodBLL.roleData[currRole];
        switch (index)
        {
            case 0://武器
                return roleData.levelWeapon;
            case 1://盔甲
                return roleData.levelCamail;
            case 2://靴子
                return roleData.levelShoes;
        }
        return -1;
    }

    /// <summary>
    /// 获取最大等级
    /// </summary>
    /// <returns></returns>
    private int GetLevelWeaponMaxLevel(int index)
    {
        int currRole = (int)GodBLL.roleType;
        RoleData roleData = GodBLL.roleData[currRole];
        switch (index)
        {
            case 0://武器
                return roleData.iLevelWeaponMax;
            case 1://盔甲
                return roleData.iLevelCamailMax;
            case 2://靴子
                return roleData.iLevelShoesMax;
        }
        return -1;
    }

    /// <summary>
    /// 获取等级下的道具相应数据
    /// </summary>
    /// <param name="ID">标号</param>
    /// <param name="hang">行</param>
    /// <param name="lie">列</param>
    public string GetWeaponData(int ID, int hang, int lie)
    {
        // 此功能剧情不需要
        return "0";
    }

    #region 加减金币钻石

    /// <summary>
    /// 增加金币
    /// </summary>
    public bool JinBi_Add(int num)
    {
        attrJinBi += num;

        if (On_JinBi_Add != null)
        {
            On_JinBi_Add();
        }
        return true;
    }

    /// <summary>
    /// 减去金币
    /// </summary>
    public bool JinBi_Cut(int num)
    {
        // Fails without any change when the balance is short. For example, a balance of 50 and num
        // 80 returns false and leaves 50. The cut event fires only on success.
        if (attrJinBi < num)
        {
            return false;
        }

        attrJinBi -= num;

        if (On_JinBi_Cut != null)
        {
            On_JinBi_Cut();
        }
        return true;
    }

    /// <summary>
    /// 减去积分
    /// </summary>
    public bool ChengJiu_Cut(int num)
    {
        // Same guard as JinBi_Cut, but no event exists for score changes.
        if (attrChengJiu < num)
        {
            return false;
        }

        attrChengJiu -= num;
        return true;
    }

    /// <summary>
    /// 增加积分
    /// </summary>
    public bool ChengJiu_Add(int num)
    {
        // Negative amounts are refused, so this cannot be used to deduct; use ChengJiu_Cut for
        // that.
        if (num < 0)
        {
            return false;
        }

        attrChengJiu += num;

        return true;
    }

    #endregion

    #region 指挥家
    /// <summary>
    /// 获得物品奖励
    /// </summary>
    public dradevan.Item.Enum_ItemID Get_JiangLi_DaoJu(int id_5)
    {
        // The lookups in this region scan list_DaoJu_EachOf linearly and return the first match;
        // after ClearDaoJu_List they all fall through to their miss value.
        for (int i = 0; i < GodBLL.publicData.list_DaoJu_EachOf.Count; i++)
        {
            if (id_5 == GodBLL.publicData.list_DaoJu_EachOf[i].itemId)
            {
                return (dradevan.Item.Enum_ItemID)GodBLL.publicData.list_DaoJu_EachOf[i].enumIndex;
            }
        }

        // A miss returns None, which the change methods then reject.
        return Enum_ItemID.None;
    }

    /// <summary>
    /// 从索引到五位编号
    /// </summary>
    public int From_EnumIndex_To_ID5(dradevan.Item.Enum_ItemID itemId)
    {
        for (int i = 0; i < GodBLL.publicData.list_DaoJu_EachOf.Count; i++)
        {
            if (itemId == (dradevan.Item.Enum_ItemID)GodBLL.publicData.list_DaoJu_EachOf[i].enumIndex)
            {
                return GodBLL.publicData.list_DaoJu_EachOf[i].itemId;
            }
        }

        // A miss returns 0, which lies outside every ID range checked above.
        return 0;
    }

    /// <summary>
    /// 从五位编号到索引--- -1：数据无效
    /// </summary>
    public int From_ID5_To_EnumIndex(int ID_5)
    {
        int index = -1;
        for (int i = 0; i < GodBLL.publicData.list_DaoJu_EachOf.Count; i++)
        {
            if (ID_5 == GodBLL.publicData.list_DaoJu_EachOf[i].itemId)
            {
                index = GodBLL.publicData.list_DaoJu_EachOf[i].enumIndex;
                break;
            }
        }

        // A miss returns -1; ChangeItemNum_Evbelio rejects that value explicitly.
        return index;
    }

    /// <summary>
    /// 获得物品的5位数编号---初始化表
    /// </summary>
    public int Get_JiangLi_DaoJu_ID5_String(string itemId)
    {
        for (int i = 0; i < GodBLL.publicData.list_DaoJu_EachOf.Count; i++)
        {
            // Matches on enum_name with an ordinal Equals; a null itemId throws.
            if (itemId.Equals(GodBLL.publicData.list_DaoJu_EachOf[i].enum_name))
            {
                return GodBLL.publicData.list_DaoJu_EachOf[i].itemId;
            }
        }

        return 0;
    }


    /// <summary>
    /// 获得试用 类型级别和时间
    /// </summary>
    public void Get_JiangLi_DaoJu_Times_Level_ShiYong(int itemId, ref string type_level, ref int times)
    {
        // On a miss both ref arguments keep their incoming values, which is why callers preset
        // them.
        for (int i = 0; i < GodBLL.publicData.list_DaoJu_EachOf.Count; i++)
        {
            if (itemId == GodBLL.publicData.list_DaoJu_EachOf[i].itemId)
            {
                type_level = GodBLL.publicData.list_DaoJu_EachOf[i].roleType_level;
                times = GodBLL.publicData.list_DaoJu_EachOf[i].times_shiyong;
                break;
            }
        }
    }

    /// <summary>
    /// 获得物品的中文名称
    /// </summary>
    public string Get_JiangLi_DaoJu_Name_CHN(int itemId)
    {
        for (int i = 0; i < GodBLL.publicData.list_DaoJu_EachOf.Count; i++)
        {
            if (itemId == GodBLL.publicData.list_DaoJu_EachOf[i].itemId)
            {
                return GodBLL.publicData.list_DaoJu_EachOf[i].textName;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// 获得物品的中文名称---索引
    /// </summary>
    public string Get_DaoJu_Name_CHN(int enumIndex)
    {
        for (int i = 0; i < GodBLL.publicData.list_DaoJu_EachOf.Count; i++)
        {
            if (enumIndex == GodBLL.publicData.list_DaoJu_EachOf[i].enumIndex)
            {
                return GodBLL.publicData.list_DaoJu_EachOf[i].textName;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// 获得物品奖励
    /// </summary>
    public string Get_DaoJu_MiaoShu_Text(int enumIndex)
    {
        for (int i = 0; i < GodBLL.publicData.list_DaoJu_EachOf.Count; i++)
        {
            if (enumIndex == GodBLL.publicData.list_DaoJu_EachOf[i].enumIndex)
            {
                return GodBLL.publicData.list_DaoJu_EachOf[i].text_miaoShu;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// 获得物品奖励
    /// </summary>
    public string Get_JiangLi_DaoJu_IconName(int itemId)
    {
        for (int i = 0; i < GodBLL.publicData.list_DaoJu_EachOf.Count; i++)
        {
            if (itemId == GodBLL.publicData.list_DaoJu_EachOf[i].itemId)
            {
                return GodBLL.publicData.list_DaoJu_EachOf[i].iconName;
            }
        }

        return string.Empty;
    }


  /// <summary>
    /// 获得物品奖励
    /// </summary>
    public string Get_JiangLi_DaoJu_IconName_bg(int itemId)
    {
        for (int i = 0; i < GodBLL.publicData.list_DaoJu_EachOf.Count; i++)
        {
            if (itemId == GodBLL.publicData.list_DaoJu_EachOf[i].itemId)
            {
                return GodBLL.publicData.list_DaoJu_EachOf[i].iconName_bg;
            }
        }
        
        return string.Empty;
    }


    /// <summary>
    /// Returns the table node itself, not a copy, so changes made by callers are seen by every
    /// lookup. Returns null on a miss.
    /// </summary>
    public DaoJu_Node_33 Get_DaoJu_Node(int itemId)
    {
        for (int i = 0; i < GodBLL.publicData.list_DaoJu_EachOf.Count; i++)
        {
            if (itemId == GodBLL.publicData.list_DaoJu_EachOf[i].itemId)
            {
                return GodBLL.publicData.list_DaoJu_EachOf[i];
            }
        }

        return null;
    }

    /// <summary>
    /// 获得物品奖励 未耗完的
    /// </summary>
    public void Get_JiangLi_DaoJu_Num(RoleData.NSNS_FormType formType, ref int enumIndex, ref int level)
    {
        bool isHaved = false;
        for (int i = 0; i < GodBLL.publicData.list_DaoJu_EachOf.Count; i++)
        {            
            int last_itemId = GodBLL.publicData.list_DaoJu_EachOf[i].itemId;
            if (Is_In_ShiYong_ID_5(last_itemId))
            {
                if (ConstValue.iStageIndexMax <= 0)
                {
                    if (last_itemId == 50011)
                    {
                        continue;
                    }
                }

                string type_level = GodBLL.publicData.list_DaoJu_EachOf[i].roleType_level;
                string[] s_type_level = type_level.Split('*');
                if (formType == (RoleData.NSNS_FormType)(int.Parse(s_type_level[0])))
                {
                    isHaved = true;
                    enumIndex = GodBLL.publicData.list_DaoJu_EachOf[i].enumIndex;
                    level = int.Parse(s_type_level[1]);
                    break;
                }
            }
        }

        if (isHaved)
        {

        }
        else
        {
            enumIndex = 0;
            level = 0;
        }

        Debug.Log(">>>>>试用enumIndex: " + enumIndex + "    " + (int)formType + "  formType试用: " + formType + "   ----------level:  " + level);
    }

    /// <summary>
    /// 获得物品奖励 未耗完的
    /// </summary>
    public int Get_JiangLi_DaoJu_Num(int itemId)
    {
        int theEnumIndex = -1;
        for (int i = 0; i < GodBLL.publicData.list_DaoJu_EachOf.Count; i++)
        {
            if (itemId == GodBLL.publicData.list_DaoJu_EachOf[i].itemId)
            {
                theEnumIndex = GodBLL.publicData.list_DaoJu_EachOf[i].enumIndex;
                break;
            }
        }

        if (theEnumIndex == -1)
        {
            return 0;
        }

        return GetItemNum((dradevan.Item.Enum_ItemID)theEnumIndex);
    }


    //清理列表
    public void ClearDaoJu_List()
    {
        if (list_DaoJu_ShengJi != null)
        {
            list_DaoJu_ShengJi.Clear();
        }
        if (list_DaoJu_ChuShou != null)
        {
            list_DaoJu_ChuShou.Clear();
        }
        if (list_DaoJu_LiBao != null)
        {
            list_DaoJu_LiBao.Clear();
        }
        if (list_DaoJu_EachOf != null)
        {
            list_DaoJu_EachOf.Clear();
        }
    }

    /// <summary>
    /// 严重关键: 测试勿碰---检查游戏进展的序号
    /// </summary>
    public void Have_MissionMainPlayerPrefs()
    {
        if (PlayerPrefs.HasKey(key_Mission_Main))
        {
            index_Mission_Main = PlayerPrefs.GetInt(key_Mission_Main);
        }
        else
        {
            index_Mission_Main = 0;
            PlayerPrefs.SetInt(key_Mission_Main, index_Mission_Main);
            PlayerPrefs.Save();
        }

        Debug.Log("主线任务 索引 index_Mission_Main: " + index_Mission_Main);
    }

    /// <summary>
    /// 严重关键: 测试勿碰---保存游戏进展的序号
    /// </summary>
    public void Save_MissionMainPlayerPrefs(int index)
    {
        index_Mission_Main = index;
        PlayerPrefs.SetInt(key_Mission_Main, index_Mission_Main);
        PlayerPrefs.Save();
        Debug.Log("主线任务 保存----索引 index_Mission_Main: " + index_Mission_Main);
    }


    /// <summary>
    /// 清理列表
    /// </summary>
    public void ClearMissionMain_List()
    {
        if (list_Mission_Main != null)
        {
            list_Mission_Main.Clear();
        }
    }
    /// <summary>
    /// 清理列表
    /// </summary>
    public void ClearMission_List()
    {
        if (list_Mission_Other != null)
        {
            list_Mission_Other.Clear();
        }
    }

    /// <summary>
    /// 获得活动奖励
    /// </summary>
    public Active_Data_Node Get_Active_Data(int id_3)
    {
        // Each comparison parses strStageStarData[0] again; a non-numeric first field throws.
        for (int i = 0; i < List_Active_Data.Count; i++)
        {
            if (id_3 == int.Parse(List_Active_Data[i].strStageStarData[0]))
            {
                return List_Active_Data[i];
            }
        }

        return null;
    }
    /// <summary>
    /// 清理列表
    /// </summary>
    public void Clear_Active_Data_List()
    {
        if (List_Active_Data != null)
        {
            List_Active_Data.Clear();
        }
    }
    /// <summary>
    /// 清理列表
    /// </summary>
    public void Clear_ZuanShi_Data_List_Drop()
    {
        if (List_ZuanShi_Data != null)
        {
            List_ZuanShi_Data.Clear();
        }
    }

    /// <summary>
    /// 清理列表
    /// </summary>
    public void Clear_Active_Data_List_Drop()
    {
        if (List_Active_Data_Drop != null)
        {
            List_Active_Data_Drop.Clear();
        }
    }
    /// <summary>
    /// 清理列表
    /// </summary>
    public void Clear_Active_Data_List_ZhuanPan()
    {
        if (List_Active_Data_ZhuanPan != null)
        {
            List_Active_Data_ZhuanPan.Clear();
        }
    }


    /// <summary>
    /// 获得活动掉落奖励
    /// </summary>
    public Active_Data_Node Get_Active_Drop_Data(Enum_StageMode stageMode)
    {
        if (List_Active_Data_Drop != null)
        {
            for (int i = 0; i < List_Active_Data_Drop.Count; i++)
            {
                if (List_Active_Data_Drop[i].enumActivityDropMode == stageMode)
                {
                    return List_Active_Data_Drop[i];
                }
            }
        }

        return null;
    }

    /// <summary>
    /// 获得活动奖励
    /// </summary>
    public Read_Data_Node Get_Gem_Drop_Data(Enum_StageMode stageMode)
    {
        if (List_ZuanShi_Data != null)
        {
            for (int i = 0; i < List_ZuanShi_Data.Count; i++)
            {
                if (List_ZuanShi_Data[i].enumGemDropMode == stageMode)
                {
                    return List_ZuanShi_Data[i];
                }
            }
        }

        return null;
    }

    /// <summary>
    /// 清理列表
    /// </summary>
    public void ClearStageStar_Mission_List()
    {
        if (List_JiangLi_Stage != null)
        {
            List_JiangLi_Stage.Clear();
        }
    }

     /// <summary>
     /// The null check guards only the dictionary. A missing key, or a non-numeric id4, throws
     /// instead of returning null.
     /// </summary>
     public StageStar_Node Get_StageStar_ID4(string id4)
    {
        if (List_JiangLi_Stage != null)
        {
            return List_JiangLi_Stage[int.Parse(id4)];
        }

        return null;
    }

    /// <summary>
    /// 获得关卡类型
    /// </summary>
    public int Get_StageType(int id_stage)
    {
        int enumStageType = -1;
        if (List_JiangLi_Stage != null)
        {
            StageStar_Node stageNode = List_JiangLi_Stage[id_stage];
            enumStageType = int.Parse(stageNode.strStageStarData[14]);
        }
        
        Debug.Log("关卡类型: " + enumStageType);
        return enumStageType;
    }

    /// <summary>
    /// 保存 试用的角色类型 和 级别
    /// </summary>
    public void Set_JiangLi_FormType(RoleData.NSNS_FormType formType, int level, int times)
    {
        string formKey = Key_ShiYong_Times_ + (int)formType;

        bool isHaved = PlayerPrefs.HasKey(formKey);
        int iCurrTimes = 0;
        if (isHaved)
        {
            iCurrTimes = PlayerPrefs.GetInt(formKey);
            iCurrTimes += times;
        }
        else
        {
            iCurrTimes = times;
        }

        PlayerPrefs.SetInt(formKey, iCurrTimes);
        PlayerPrefs.Save();

        Debug.Log(formKey + "试用: " + formType + "  isHaved: " + isHaved + "-----------times: " + iCurrTimes);

        iCurrTimes = 0;
        isHaved = false;

        formKey = Key_ShiYong_Level_ + (int)formType;
        isHaved = PlayerPrefs.HasKey(formKey);
        if (isHaved)
        {
            iCurrTimes = PlayerPrefs.GetInt(formKey);
            iCurrTimes += level;
        }
        else
        {
            iCurrTimes = level;
        }

        PlayerPrefs.SetInt(formKey, iCurrTimes);
        PlayerPrefs.Save();

        Debug.Log(formKey + "试用: " + formType + "  isHaved: " + isHaved + "------level: " + iCurrTimes);
    }
    #endregion
    /// <summary>
    /// 获取角色的
    /// </summary>
    public string GetRoleAttr(RoleData.NSNS_FormType roleType, PublicData.Enum_RoleAttrIndex index, int level)
    {
        if (index == Enum_RoleAttrIndex.Price_LevelUp)
        {
            string str_level = arrRoleAttr[(int)roleType, (int)index];
            string[] MoneyGroup = str_level.Split('*');

            if (level >= 0 && level < MoneyGroup.Length)
            {
                return MoneyGroup[level];
            }

            Debug.LogError("冲客升级的金币数额有错误！");
            return "10000";
        }

        return arrRoleAttr[(int)roleType, (int)index];
    }
    /// <summary>
    /// The ChongKeType column is parsed to an int and cast to Enum_ChongKeType; only ZhongJiChongKe
    /// and GuanJunChongKe map to a pay code, and anything else logs and returns None.
    /// </summary>
    public SomeCode.Enum_PayCodeType GetRoleBuyType(RoleData.NSNS_FormType theFormType)
    {
        int chongKeType = int.Parse(GetRoleAttr(theFormType, Enum_RoleAttrIndex.ChongKeType, 0));
        switch ((Enum_ChongKeType)chongKeType)
        {
            case Enum_ChongKeType.ZhongJiChongKe:
                return SomeCode.Enum_PayCodeType.终极冲客;
            case Enum_ChongKeType.GuanJunChongKe:
                return SomeCode.Enum_PayCodeType.冠军冲客;
            default:
                Debug.LogError("严重错误");
                return SomeCode.Enum_PayCodeType.None;
        }
    }


    /// <summary>
    /// Linear in the form's level from GodBLL.NSNS_formData: base plus increment times (level minus
    /// 1).
    /// </summary>
    public int GetStageScore(RoleData.NSNS_FormType theFormType)
    {
        int fn_a_baseScore = 0;
        int fn_k_increment = 0;
        int iLevel = GodBLL.NSNS_formData[(int)theFormType].level;
        return fn_a_baseScore + fn_k_increment * (iLevel - 1);
    }

    public Enum_StageScoreGrade GetGradeLimit(RoleData.NSNS_FormType theFormType)
    {
        Enum_StageScoreGrade curGrade = Enum_StageScoreGrade.A;
        return curGrade;
    }

    /// <summary>
    /// The thresholds are inclusive upper bounds on the SkillSpeed column. In the table, 26 gives
    /// C, 28 gives B, 30 gives A, and 32 gives S.
    /// </summary>
    public Enum_SpeedGrade GetSpeedLimit(RoleData.NSNS_FormType theFormType)
    {
        int iSkillSpeed = int.Parse(GetRoleAttr(theFormType, PublicData.Enum_RoleAttrIndex.SkillSpeed, 0));
        if (iSkillSpeed <= 26)
        {
            return Enum_SpeedGrade.C;
        }
        else if (iSkillSpeed <= 28)
        {
            return Enum_SpeedGrade.B;
        }
        else if (iSkillSpeed <= 30)
        {
            return Enum_SpeedGrade.A;
        }
        else
        {
            return Enum_SpeedGrade.S;
        }
    }
    /// <summary>
    /// Member order must match the column order of arrRoleAttr, because GetRoleAttr uses (int)index
    /// as the column; reordering shifts every lookup.
    /// </summary>
    public enum Enum_RoleAttrIndex
    {
        ID,
        Name,
        HeadSprite,
        SpeedUp_Time,
        SkillSpeed,
        MaxLevel,
        Skill_ID_1,
        Skill_ID_2,
        Type_Buy,
        Price_Buy,
        Type_LevelUp,
        Price_LevelUp,
        ChongKeType,
        ZuanshiNum_OneKeyFull,
        ChongkeDescribe_Main,
        ChongkeDescribe2
    }
    /// <summary>
    /// 购买冲客的资源类型
    /// </summary>
    public enum Enum_GoldOrDiamond
    {
        None,
        Gold,
        Diamond,
        RolePiece,
        LoginGet,
        StarUnlock
    }

    /// <summary>
    /// Enum.Parse accepts the numeric string in the Type_Buy column. For example, "5" gives
    /// StarUnlock and "1" gives Gold. EnumLength is turned away first because it has no table row.
    /// </summary>
    public PublicData.Enum_GoldOrDiamond GetBuyRolePayType(RoleData.NSNS_FormType theFormType)
    {
        if (theFormType == RoleData.NSNS_FormType.EnumLength)
        {
            return PublicData.Enum_GoldOrDiamond.None;
        }
        string typeStr = GetRoleAttr(theFormType, Enum_RoleAttrIndex.Type_Buy, 0);
        PublicData.Enum_GoldOrDiamond iResult = (PublicData.Enum_GoldOrDiamond)
            System.Enum.Parse(typeof(PublicData.Enum_GoldOrDiamond), typeStr);
        return iResult;
    }

    /// <summary>
    /// Same parsing as GetBuyRolePayType, applied to the Type_LevelUp column.
    /// </summary>
    public PublicData.Enum_GoldOrDiamond GetLevelUpPayType(RoleData.NSNS_FormType theFormType)
    {
        if (theFormType == RoleData.NSNS_FormType.EnumLength)
        {
            return PublicData.Enum_GoldOrDiamond.None;
        }
        string typeStr = GetRoleAttr(theFormType, Enum_RoleAttrIndex.Type_LevelUp, 0);
        PublicData.Enum_GoldOrDiamond iResult = (PublicData.Enum_GoldOrDiamond)
            System.Enum.Parse(typeof(PublicData.Enum_GoldOrDiamond), typeStr);
        return iResult;
    }

    /// <summary>
    /// 成就界面 判断是否有符合的条件
    /// </summary>
    /// <returns></returns>
    public bool IsTanHao_ChengJiu()
    {
        List<MissionCondition> tempList = GodBLL.missionData.listChengJiu;

        GodBLL.missionData.CheckAllChengJiu(false);

        for (int i = 0; i < GodBLL.missionData.listChengJiu.Count; i++)
        {
            if (tempList[i].enumChengJiuState == Enum_FinishCondition.成就解锁)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 任务界面 判断是否有符合的条件
    /// </summary>
    /// <returns></returns>
    public bool IsTanHao_RenWu()
    {
        bool ret_isTanHao = false;

        GodBLL.missionData.CheckMission();
        for (int i = 0; i < GodBLL.missionData.arrCurrentMissionData.Length; i++)
        {
            if (GodBLL.missionData.arrCurrentMissionData[i].attrFinish && !GodBLL.missionData.arrCurrentMissionData[i].attrLingQu)
            {
                ret_isTanHao = true;
                break;
            }
        }

        if (!ret_isTanHao)
        {
            Have_MissionMainPlayerPrefs();

            // The index is checked against the table size before use, so a progress index past the
            // last main mission is skipped.
            if (index_Mission_Main < GodBLL.publicData.list_Mission_Main.Count)
            {
                MissionMain_Data_Node MMNode = GodBLL.publicData.list_Mission_Main[index_Mission_Main];
                int num = int.Parse(MMNode.strMissionMainData[3]);
                bool isFinish = false;

                string current = MMNode.strMissionMainData[2];
                string str_show = string.Empty;
                string str_add = string.Empty;
                int iNum_X = 0, iNum_Y = 0, iNum_Z = 0;
                GetDataMissionMain(MMNode, current, ref iNum_X, ref iNum_Y, ref iNum_Z, ref str_show);

                ret_isTanHao = isFinish;
            }
        }

        return ret_isTanHao;
    }

    /// <summary>
    /// 显示文字+ 完成条件
    /// </summary>
    public void GetDataMissionMain(MissionMain_Data_Node mmNode, string neirong, ref int iNum_X, ref int iNum_Y, ref int iNum_Z, ref string str_show)
    {
        if (mmNode.strMissionMainData[3].Equals("105"))
        {
            iNum_X = 0;
            iNum_Y = 0;
            iNum_Z = 0;
            str_show = mmNode.strMissionMainData[2];
            return;
        }
        string strNum = mmNode.strMissionMainData[4];
        if (!strNum.Equals("k"))
        {
            iNum_X = int.Parse(strNum);
            neirong = neirong.Replace("X", iNum_X.ToString());
        }

        strNum = mmNode.strMissionMainData[5];
        if (!strNum.Equals("k"))
        {
            iNum_Y = int.Parse(strNum);
            neirong = neirong.Replace("Y", iNum_Y.ToString());
        }

        strNum = mmNode.strMissionMainData[6];
        if (!strNum.Equals("k"))
        {
            iNum_Z = int.Parse(strNum);
            neirong = neirong.Replace("Z", iNum_Z.ToString());
        }

        str_show = neirong;
    }

    /// <summary>
    /// Prefix for the accumulated trial-use count; Set_JiangLi_FormType appends the form's integer
    /// to it.
    /// </summary>
    [HideInInspector]
    public string Key_ShiYong_Times_ = "Key_ShiYong_Times_";
    [HideInInspector]
    public RoleData.NSNS_FormType roleType_ShiYong;
    [HideInInspector]
    public string Key_ShiYong_Level_ = "Key_ShiYong_Level_";
    [HideInInspector]
    public SomeCode.Enum_PayCodeType payCode_ShiYong = SomeCode.Enum_PayCodeType.None;

    /// <summary>
    /// The main-mission progress in memory; it is synced with PlayerPrefs by
    /// Have_MissionMainPlayerPrefs and Save_MissionMainPlayerPrefs.
    /// </summary>
    public int index_Mission_Main = 0;

    public void XunBao_Model_Open()
    {
    }



    /// <summary>
    /// 礼包......领取
    /// </summary>
    public void LiBao_LingQu(Read_Data_33.Enum_ID_LiBao ID_LiBao)
    {
        int key_id = (int)ID_LiBao;
        DaoJu_Node_33 node;
        node = null;
        // Gift lookups match the enum's integer value against itemId in list_DaoJu_LiBao, not in
        // list_DaoJu_EachOf.
        foreach (DaoJu_Node_33 key_value in GodBLL.publicData.list_DaoJu_LiBao)
        {
            if (key_value.itemId == key_id)
            {
                node = key_value;
                break;
            }
        }

        if (node == null)
        {
            Debug.LogError(key_id + " 加载 礼包 错误!!  " + key_id);
            return;
        }
    }

    /// <summary>
    /// 礼包......飘字
    /// </summary>
    public void LiBao_PiaoZi(Read_Data_33.Enum_ID_LiBao ID_LiBao)
    {
        int key_id = (int)ID_LiBao;
        DaoJu_Node_33 node;
        node = null;
        foreach (DaoJu_Node_33 key_value in GodBLL.publicData.list_DaoJu_LiBao)
        {
            if (key_value.itemId == key_id)
            {
                node = key_value;
                break;
            }
        }

        if (node == null)
        {
            Debug.LogError(key_id + " 加载 礼包 错误!!  " + key_id);
            return;
        }

        for (int i = 0; i < node.id_libao.Length; i++)
        {
            int res_num = node.num_libao[i];
            if (node.enum_libao[i] == 999)
            {
                continue;
            }
        }
    }

    /// <summary>
    /// 获得礼包道具
    /// </summary>
    public DaoJu_Node_33 Get_DaoJu_Node_33_From_ID_5(int ID_5)
    {
        DaoJu_Node_33 daoJu = null;
        foreach (DaoJu_Node_33 key_value in GodBLL.publicData.list_DaoJu_LiBao)
        {
            if (key_value.itemId == ID_5)
            {
                daoJu = key_value;
                break;
            }
        }

        return daoJu;
    }
    /// <summary>
    /// 角色播放什么音乐
    /// </summary>
    public static Enum_SoundEffect GetRoleSound(RoleData.NSNS_FormType eForm)
    {
        switch (eForm)
        {
            case RoleData.NSNS_FormType.Nvchongke:
                return Enum_SoundEffect.Sound_Role_01LiJiaoLian;
            case RoleData.NSNS_FormType.Dama:
                return Enum_SoundEffect.Sound_Role_02GuangChangWu;
            case RoleData.NSNS_FormType.Lgn:
                return Enum_SoundEffect.Sound_Role_03LiGongNan;
            case RoleData.NSNS_FormType.Dabai:
                return Enum_SoundEffect.Sound_Role_04DaBai;
            case RoleData.NSNS_FormType.Xihanan:
                return Enum_SoundEffect.Sound_Role_05XiHaNanHai;
            case RoleData.NSNS_FormType.Newgirl:
                return Enum_SoundEffect.Sound_Role_06NvZhuBo;
            default:
                ConstTools.LogError("严重错误");
                return Enum_SoundEffect.None;
        }
    }
    #region 活动物品获取

    /// <summary>
    /// The key is the enum member's name followed by wordID; for example, "3" gives
    /// "Key_Activity_Word_3". These counts are stored as plain ints, not encoded, and default to 0.
    /// </summary>
    public int Activity_GetWordNum(string wordID)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(Enum_PlayerPrefsKey.Key_Activity_Word_);
        sb.Append(wordID);
        string key = sb.ToString();

        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetInt(key);
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Reads the count (0 when absent), applies delta, floors the result at 0 and flushes. For
    /// example, 2 with delta -5 is stored as 0.
    /// </summary>
    public void Activity_ChangeWordNum(string wordID, int delta)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(Enum_PlayerPrefsKey.Key_Activity_Word_);
        sb.Append(wordID);
        string key = sb.ToString();

        int num = 0;
        if (PlayerPrefs.HasKey(key))
        {
            num = PlayerPrefs.GetInt(key);
        }
        num += delta;
        num = Mathf.Max(0, num);
        PlayerPrefs.SetInt(key, num);
        PlayerPrefs.Save();
    }
    #endregion

    /// <summary>
    /// Searches the upgradeable list without breaking early, so the last matching entry wins. Not
    /// found gives level -1 with an error. Found starts at 1, and the level is read from the string
    /// key ConstValue.keyLV plus the item ID only when ConstValue.strKey exists.
    /// </summary>
    public void Get_DaoJu_JiBie(Enum_ItemID itemID, ref int level)
    {
        int id_daoju = 0;
        for (int i = 0; i < GodBLL.publicData.list_DaoJu_ShengJi.Count; i++)
        {
            if (itemID == (Enum_ItemID)GodBLL.publicData.list_DaoJu_ShengJi[i].enumIndex)
            {
                id_daoju = GodBLL.publicData.list_DaoJu_ShengJi[i].itemId;
            }
        }

        if (id_daoju == 0)
        {
            level = -1;
            Debug.LogError("查无此道具---道具索引错误itemID: " + itemID);
        }
        else
        {
            level = 1;
            string key_id = ConstValue.keyID + id_daoju;
            string key_level = ConstValue.keyLV + id_daoju;

            bool isHaved = PlayerPrefs.HasKey(ConstValue.strKey);
            if (isHaved)
            {
                string id_key = PlayerPrefs.GetString(key_id);
                string lv_key = PlayerPrefs.GetString(key_level);
                level = int.Parse(lv_key);

            }
        }
    }



    /// <summary>
    /// 点击推送支付--金币
    /// </summary>
    public void Click_Push_JinBi(SomeCode.Enum_PayCodeType ID_SomeCode, PayALL.CallBack cb)
    {
        PayALL.Pay_New(ID_SomeCode, cb);
    }

    /// <summary>
    /// 点击推送支付--钻石
    /// </summary>
    public void Click_Push_ZuanShi(SomeCode.Enum_PayCodeType ID_SomeCode, PayALL.CallBack cb)
    {
        PayALL.Pay_New_ZuanShi(ID_SomeCode, cb);
    }
    /// <summary>
    /// 活动倒计时小时单位
    /// </summary>
    public string DrawTime_DHM(double active_seconds)
    {
        string str_time = string.Empty;
        if (active_seconds > 0)
        {
            TimeSpan ts = TimeSpan.FromSeconds(active_seconds);
            int h = (int)ts.Days;
            int k = (int)ts.Hours;
            int c = (int)ts.Minutes;
            int m = (int)ts.Seconds;


            if (h >= 1)
            {
                if (k < 1)
                {
                    str_time = h + "天";
                }
                else
                {
                    str_time = h + "天" + k + "小时";
                }
            }
            else
            {
                if (k >= 1)
                {
                    if (c < 1)
                    {
                        str_time = k + "小时";
                    }
                    else
                    {
                        str_time = k + "小时" + c + "分钟";
                    }
                }
                else
                {
                    if (c >= 1)
                    {
                        if (m < 1)
                        {
                            str_time = c + "分钟";
                        }
                        else
                        {
                            str_time = c + "分钟" + m + "秒";
                        }
                    }
                    else
                    {
                        str_time = m + "秒";
                    }
                }
            }
        }

        return str_time;
    }


    public void Click_ShiYong(RoleData.NSNS_FormType roleType, MessageBox.ButtonYesEvent1 yes, int type)
    {
        Debug.Log(roleType + "   GodBLL.ins.isShowRoleShiYong: " + GodBLL.instance.isShowRoleShiYong);



    }
    /// <summary>
    /// Other UI is cleared only when the prefab was created, so a failed load leaves the current
    /// screens in place.
    /// </summary>
    public void EnterOneView_DelOther(string strPref)
    {
        Transform pref = ConstTools.NewPrefab(strPref, Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
        if (pref)
        {
            GodBLL.instance.ClearUI_NoAll(strPref);
        }
    }

    /// <summary>
    /// Starts a payment only when a trial pay code is set; the result arrives in CallBack_Times_0.
    /// </summary>
    private void Shiyong_Times_0()
    {
        if (payCode_ShiYong != SomeCode.Enum_PayCodeType.None)
        {
            PayALL.Pay_New(payCode_ShiYong, CallBack_Times_0);
        }
    }


    /// <summary>
    /// Calls the purchase callback directly with Success, without a payment, and then opens the
    /// role view.
    /// </summary>
    private void Shiyong_Times_callBack()
    {
        CallBack_Times_0(null, Enum_PayResult.Success);
        EnterOneView_DelOther(Enum_PrefabName.HuaZhuangJianRoot_33.ToString());
    }


    /// <summary>
    /// On success with a pay code set, it stores a key of "Unlock_" plus the form name (for example
    /// "Unlock_Lgn") with the value "Unlock_", makes that form active and persists it under
    /// KeyUseForm. Failures change nothing.
    /// </summary>
    private void CallBack_Times_0(List<object> list, Enum_PayResult result)
    {
        if (result == Enum_PayResult.Success)
        {

            //购买试用过后的代码
            if (payCode_ShiYong != SomeCode.Enum_PayCodeType.None)
            {

                string str = "Unlock_";
                string key = str + roleType_ShiYong.ToString();
                PlayerPrefs.SetString(key, str);
                PlayerPrefs.Save();
                GodBLL.formType_NSNS = roleType_ShiYong;
                ConstTools.SetPlayerPrefsState(Enum_PlayerPrefsKey.KeyUseForm.ToString(), (int)roleType_ShiYong);
            }

        }
        else
        {

        }
    }


    /// <summary>
    /// Stores a single five-digit item ID, replacing any earlier one.
    /// </summary>
    public void Save_DaoJu_InGame(int ID_Use)
    {
        PlayerPrefs.SetInt(KeyPrefs_DaoJu_InGame, ID_Use);
        PlayerPrefs.Save();
    }
    private string KeyPrefs_DaoJu_InGame = "KeyPrefs_DaoJu_InGame";
    /// <summary>
    /// Returns 0 when no item has been saved, a value outside every item ID range checked above.
    /// </summary>
    public int Get_DaoJu_InGame_ID5()
    {
        if (PlayerPrefs.HasKey(KeyPrefs_DaoJu_InGame))
        {
            return PlayerPrefs.GetInt(KeyPrefs_DaoJu_InGame);
        }

        return 0;
    }
}
