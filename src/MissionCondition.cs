/*
 * Holds one mission or achievement condition built from a configuration row, and decides whether
 * the player meets it. A row arrives as a string grid or a Lua table. InitData maps each column by
 * position onto fields, then InitCheckType marks whether the condition may be checked while a
 * stage runs. IsMeetCondition reads counters from a CollectData (by default dataMission) and
 * compares them with iConditionNum. GetMissionSaveData and ParseMissionSaveData turn the same
 * counters into a save string and back, so dataMission must exist first, which Reset ensures.
 * GiveRewards_Evbelio adds the configured currency and items to the shared player data.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using dradevan.Item;
using dradevan.Tools;
using dradevan.framework;

/// <summary>
/// Each instance pairs fixed settings from one config row with live progress: isFinish, is_LingQu,
/// dataMission and the success callback change at runtime, while the rest is set once by InitData.
/// </summary>
public class MissionCondition
{
    //任务是否完成
    private bool isFinish = false;
    //当前金玫瑰任务、成就是否可领取
    private bool is_LingQu = false;
    //是否是运行时检查
    private bool isRuntimeCheck = false;
    public int iID;
    public string strName;
    public string strDescription;
    /// <summary>
    /// Set by casting the Type column integer, so a number with no named member is still stored; it
    /// then falls to the default branches everywhere, and CheckCondition returns false for it.
    /// </summary>
    public missionType type;
    /// <summary>
    /// Holds the same Type column number as a plain int; GetMissionType returns type cast back,
    /// which gives the same number.
    /// </summary>
    public int iType;
    /// <summary>
    /// Threshold compared with the measured value. Most types pass when the count is &gt;= this.
    /// TongGuanShiJian, JiShaBOSS_Time and PaiHangBang_MingCi pass when the value is &lt;= it, and
    /// ShiFangJiNeng_2 passes when the value is strictly below it.
    /// </summary>
    public short iConditionNum;
    //道具ID
    public short iItemID = -1;
    //只用于成就系统，当满足任务条件时触发
    public short iActionID = -1;
    //只用于成就系统，当满足任务条件时触发
    public short iEnemyID = -1;
    //只用于成就系统，当满足任务条件时触发
    public string strID = "0000";
    //使用等级要求（百年乱世）
    public byte bPlayerMinLevel;
    //使用等级要求（百年乱世）
    public byte bPlayerMaxLevel;
    //成就点数量（百年乱世）
    public short iAwardExp;
    //成就金玉数量（百年乱世）
    public short iAwardMoney;
    //消耗宝石（奥特曼游戏）
    public short iAwardZuanShi;
    //物品奖励（奥特曼游戏）
    public string strAwardItem;
    /// <summary>
    /// Cache for GetAwardDatas, filled on its first call from strAwardItem.
    /// </summary>
    private Int32[] arrAwardItem = null;
    //前置挑战
    public short iBeforeConditionID;
    //是否累加
    public bool isAddUp;
    //当前难度等级（1简单、2普通、3地狱）
    public byte bDifficultyLevel;
    //刷新时间
    public UInt16 iRefreshTime;
    //成就点数量（奥特曼游戏）
    public UInt16 iPoint;
    //扣除金币（29数据置换用）
    public UInt16 iJinBi_XiaoHao;
    //扣钻石（29数据置换用）
    public UInt16 iZuanShi_XiaoHao;
    //任务收集数据
    public CollectData dataMission;
    //任务编号
    public int iMissionIndex;
    //当达成条件时触发
    public Action<int> action_MeetContition = null;
    //接口属性
    public string description
    {
        get
        {
            // Returns the part after the first '|': "a|b|c" gives "b" and "abc|" gives an empty
            // string. Text without any '|' is returned whole, and null or empty gives
            // string.Empty.
            if (string.IsNullOrEmpty(strDescription))
                return string.Empty;
            if (strDescription.IndexOf('|') == -1)
                return strDescription;
            string[] arrRet = strDescription.Split('|');
            if (arrRet.Length >= 2)
                return arrRet[1];
            else
                return strDescription;
        }
    }
    public bool attrFinish
    {
        get
        {
            return isFinish;
        }
        set
        {
            isFinish = value;
        }
    }
    public bool attrLingQu
    {
        get
        {
            return is_LingQu;
        }
        set
        {
            is_LingQu = value;
        }
    }
    /// <summary>
    /// Read-only from outside; only InitCheckType assigns the backing field, once during
    /// construction.
    /// </summary>
    public bool attrRuntimeCheck
    { get { return isRuntimeCheck; } }
    /// <summary>
    /// No method in this class changes this field, including Reset; callers manage it.
    /// </summary>
    public Enum_ChengJiuState enumChengJiuState = Enum_ChengJiuState.Unfinished;

	/// <summary>
	/// Members mirror the numbers in the config's Type column and come in two ranges, 91 to 98 and
	/// 10 to 33, with gaps such as 12 and 96 that have no member.
	/// </summary>
	public enum missionType
	{
		None = 0,
		//--------------------
		TiaoYue = 91,
		DiHua = 92,
		ChiJinBi = 93,
		JiShaGuaiWu = 94,
		ShouJiDaoJu = 95,
        QianDaoJiangLi = 97,
        JueSeSiWang = 98,
        //------------------
		TongGuanShiJian = 10,
		DuoGuoZhangAi = 11,
		ManXueTongGuan = 13,
		SunXueYiDi = 14,
		ShiFangJiNeng = 15,
		JiShaBOSS = 16,
		JiShaBOSS_Time = 17,
		JieSuoGuanQia = 18,
		ChiNengLiangDou = 19,
		FuHuoCiShu = 20,
		JiNengShengJi = 21,
		DaoJuShengJi = 22,
		ZhuangBeiShengJi = 23,
		JueSeShengJi = 24,
        ChiNuQiDou = 25,
        ChiTouZi =26,
        ChiHuDun= 27,
        ChiCiTie = 28,
        ChiJiaSu = 29,
        ShiFangJiNeng_2 = 30,//使用技能少于
        PaiHangBang_MingCi = 31,
        ItemTrigger = 32,//道具触发
        StageTime = 33,//当前关卡战斗时间
    }

    /// <summary>
    /// Declared values are not in display order: Finished is 0 and Unfinished is 1, so any
    /// conversion to or from an int must use these numbers.
    /// </summary>
    public enum Enum_ChengJiuState
    {
        Unfinished = 1,//未完成
        Finished = 0,//已完成
        YiLingQu = 2,//已领取
    }

    /// <summary>
    /// 根据配置表的行数据，构造一个任务条件实体。
    /// </summary>
    public MissionCondition(string[,] data, int index)
    {
        // index selects the row of the grid; the columns of that row are read by position.
        InitData(data, index);
    }

    /// <summary>
    /// Builds a one-row grid from the Lua row so that both constructors go through the same
    /// InitData path.
    /// </summary>
    public MissionCondition(LuaInterface.LuaTable tableRow)
    {
        // Lua tables are 1-based, so entry i+1 becomes column i; a table of 5 entries fills
        // columns 0 to 4 of row 0.
        int cow = tableRow.Count;
        string[,] dataRow = new string[1, cow];
        for (int i = 0; i < cow; i++)
        {
            // Every entry is turned into text here and parsed again by InitData, so numeric Lua
            // values take the same path as text from a grid.
            dataRow[0, i] = tableRow[i + 1].ToString();
        }
        InitData(dataRow, 0);
    }

    /// <summary>
    /// 根据配置表行数据初始化任务数据
    /// </summary>
    private void InitData(string[,] data, int index)
    {
        MissionData.Enum_StarCondition enumCol;
        // Column count of the grid. Columns past the last Enum_StarCondition member hit the
        // default branch and are ignored.
        int count = data.GetLength(1);
        int type = 0;
        string[] arrResultStage = null;
        for (int i = 0; i < count; i++)
        {
            // Empty cells are skipped, so the field keeps its initializer, for example iItemID
            // stays -1.
            if (string.IsNullOrEmpty(data[index, i]))
                continue;
            // The column index itself is cast to the column enum, so the config's column order
            // must match the numeric values of Enum_StarCondition.
            enumCol = (MissionData.Enum_StarCondition)i;
            switch (enumCol)
            {
                case MissionData.Enum_StarCondition.ID:
                    // Parse throws on non-numeric or out-of-range text, which ends construction;
                    // the Int16 columns below accept only -32768 to 32767.
                    iID = Int32.Parse(data[index, i]);
                    break;
                case MissionData.Enum_StarCondition.Name:
                    strName = data[index, i];
                    break;
                case MissionData.Enum_StarCondition.Description:
                    strDescription = data[index, i];
                    break;
                case MissionData.Enum_StarCondition.Type:
                    type = Int32.Parse(data[index, i]);
                    // type and iType are set together from the same parsed number.
                    this.type = (missionType)type;
                    this.iType = type;
                    break;
                case MissionData.Enum_StarCondition.Num:
                    iConditionNum = Int16.Parse(data[index, i]);
                    break;
                case MissionData.Enum_StarCondition.ItemID:
                        iItemID = Int16.Parse(data[index, i]);
                    break;
                case MissionData.Enum_StarCondition.ActionID:
                    iActionID = Int16.Parse(data[index, i]);
                    break;
                case MissionData.Enum_StarCondition.EnemyID:
                    iEnemyID = Int16.Parse(data[index, i]);
                    break;
                case MissionData.Enum_StarCondition.PlayerLevel:
                    // Expects "min-max": "5-20" sets 5 and 20. A single number such as "5" leaves
                    // both levels at 0, and any parts after the second are ignored.
                    arrResultStage = data[index, i].Split('-');
                    if (arrResultStage.Length > 1)
                    {
                        this.bPlayerMinLevel = Byte.Parse(arrResultStage[0]);
                        this.bPlayerMaxLevel = Byte.Parse(arrResultStage[1]);
                    }
                    break;
                case MissionData.Enum_StarCondition.AwardExp:
                    // The AwardExp column is stored in iAwardZuanShi, and GiveRewards_Evbelio
                    // adds that field to attrGouYu, so this column is what the player receives in
                    // that currency.
                    iAwardZuanShi = Int16.Parse(data[index, i]);
                    break;
                case MissionData.Enum_StarCondition.AwardMoney:
                    iAwardMoney = Int16.Parse(data[index, i]);
                    break;
                case MissionData.Enum_StarCondition.AwardItem:
                    // Kept as raw text; GetAwardDatas splits and parses it later, on first use.
                    strAwardItem = data[index, i];
                    break;
                case MissionData.Enum_StarCondition.BeforeCondition:
                    iBeforeConditionID = Int16.Parse(data[index, i]);
                    break;
                case MissionData.Enum_StarCondition.SingleStageOrAddUp:
                    // The local variable type is reused here. this.type was assigned earlier and
                    // is not affected, and only text that parses to 1 sets isAddUp.
                    type = Int32.Parse(data[index, i]);
                    isAddUp = (type == 1);
                    break;
                case MissionData.Enum_StarCondition.DifficultyLevel:
                    this.bDifficultyLevel = Byte.Parse(data[index, i]);
                        break;
                case MissionData.Enum_StarCondition.RefreshTime:
                    // The column's meaning depends on the global load mode: under 日常任务 it fills
                    // iZuanShi_XiaoHao, otherwise iRefreshTime. UInt16.Parse rejects negative
                    // text.
                    if (GodBLL.instance.enum_MissionType_Load == GodBLL.Enum_MissionType_Load.日常任务)
                        this.iZuanShi_XiaoHao = UInt16.Parse(data[index, i]);
                    else
                        this.iRefreshTime = UInt16.Parse(data[index, i]);
                    break;
                case MissionData.Enum_StarCondition.AchievePoint:
                    // Same mode switch as the RefreshTime column: under 日常任务 the value fills
                    // iJinBi_XiaoHao, otherwise iPoint.
                    if (GodBLL.instance.enum_MissionType_Load == GodBLL.Enum_MissionType_Load.日常任务)
                        this.iJinBi_XiaoHao = UInt16.Parse(data[index, i]);
                    else
                        this.iPoint = UInt16.Parse(data[index, i]);
                    break;
                default:
                    break;
            }
        }
        // Runs after every column is read so that type is final; a row with no Type value leaves
        // type at None and isRuntimeCheck false.
        InitCheckType();
    }

    /// <summary>
    /// 初始化检验类型，用于区分是实时检测，还是根据数据检测
    /// 
    /// 实时检测：该成就，需要实时检验。例如：在关卡中一直发生检查数据的情况。如计数过关时死亡数。
    /// 
    /// 根据数据检测：从当前数据中获取该成就的数据，然后比较是否符合要求。例如：判断玩家当前等级是否>=某个数。
    /// </summary>
    private void InitCheckType()
    {
        // true marks types counted while a stage runs; false marks types judged outside a stage.
        // None, unnamed values and any unlisted member keep the initial false.
        switch (type)
        {
            case missionType.TiaoYue:
            case missionType.DiHua:
            case missionType.ShouJiDaoJu:
            case missionType.JueSeSiWang:
                isRuntimeCheck = true;
                break;
            case missionType.ChiNengLiangDou:
            case missionType.ChiJinBi:
                isRuntimeCheck = true;
                break;
            case missionType.JiShaGuaiWu:
            case missionType.DuoGuoZhangAi:
            case missionType.ShiFangJiNeng:
            case missionType.ShiFangJiNeng_2:
            case missionType.JiShaBOSS:
            case missionType.FuHuoCiShu:
            case missionType.ChiNuQiDou:
            case missionType.ChiTouZi:
            case missionType.ChiHuDun:
            case missionType.ChiCiTie:
            case missionType.ChiJiaSu:
            case missionType.ItemTrigger:
            case missionType.StageTime:
                isRuntimeCheck = true;
                break;
            case missionType.TongGuanShiJian:
            case missionType.ManXueTongGuan:
            case missionType.SunXueYiDi:
            case missionType.JiShaBOSS_Time:
            case missionType.JieSuoGuanQia:
                isRuntimeCheck = false;
                break;
            case missionType.JiNengShengJi:
            case missionType.DaoJuShengJi:
            case missionType.ZhuangBeiShengJi:
            case missionType.JueSeShengJi:
            case missionType.QianDaoJiangLi:
            case missionType.PaiHangBang_MingCi:
                isRuntimeCheck = false;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 判断当前条件是否达成。是则返回true，否则返回false。
    /// 
    /// 参数currentNum，用来存储，当前条件满足时，目前的值。用于向玩家显示，并做记录下次如果没通关的记忆依据
    /// </summary>
    public bool IsMeetCondition(ref int currentNum)
    {
        // Uses this instance's own dataMission, which Reset creates when it is null.
        return IsMeetCondition(this.dataMission, ref currentNum);
    }
    /// <summary>
    /// 判断当前条件是否达成。是则返回true，否则返回false。
    /// 
    /// 参数data,表示该关卡的数据
    /// 
    /// 参数currentNum，用来存储，当前条件满足时，目前的值。用于向玩家显示，并做记录下次如果没通关的记忆依据。
    /// </summary>
    public bool IsMeetCondition(CollectData data, ref int currentNum)
    {
        // While ConstValue.isInStage is set, a condition not marked for runtime checks returns
        // false without measuring or writing currentNum. A JieSuoGuanQia condition, for example,
        // can only be met outside a stage.
        if (ConstValue.isInStage && !isRuntimeCheck)
            return false;
        return CheckCondition(data, ref currentNum);
    }
    /// <summary>
    /// Each branch that measures writes its value into currentNum before comparing, so callers get
    /// progress even when the result is false; branches that measure nothing leave currentNum as it
    /// was passed in.
    /// </summary>
    private bool CheckCondition(CollectData data, ref int currentNum)
    {
        int iTimeTemp;
        switch (type)
        {
            case missionType.TiaoYue:
                    currentNum = data.GetPlayerActionTime(Enum_PlayerAction.Jump);
                    if (currentNum >= iConditionNum)
                        return true;
                break;
            case missionType.DiHua:
                    currentNum = data.GetPlayerActionTime(Enum_PlayerAction.Slide);
                    if (currentNum >= iConditionNum)
                        return true;
                break;
            case missionType.ShouJiDaoJu:
                    currentNum = data.GetItemNum(iItemID);
                    if (currentNum >= iConditionNum)
                        return true;
                break;
            case missionType.ChiNengLiangDou:
            case missionType.ChiJinBi:
                    currentNum = data.GetItemNum(iItemID);
                    if (currentNum >= iConditionNum)
                        return true;
                break;
            case missionType.JiShaGuaiWu:
                    // iEnemyID -1 (its initializer, kept when the EnemyID cell is empty) means
                    // every kill counts toward the total; any other value counts only that enemy
                    // id.
                    if (iEnemyID == -1)
                    {
                        currentNum = data.GetTotalKillEnemyNum();
                        if (currentNum >= iConditionNum)
                            return true;
                        }
                    else
                    {
                        currentNum = data.GetKillEnemyNum(iEnemyID);
                        if (currentNum >= iConditionNum)
                            return true;
                        }
                break;
            case missionType.QianDaoJiangLi:
                        currentNum = data.GetOtherCount(CollectData.Enum_CountType.SignInNum);
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.JueSeSiWang:
                        currentNum = data.GetOtherCount(CollectData.Enum_CountType.PlayerDead);
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.TongGuanShiJian:
                        currentNum = data.GetOtherCount(CollectData.Enum_CountType.StageClearTime);
                        // A clear time only counts when ConstValue.isWinOrFail is true, though
                        // currentNum is updated first. Lower is better: with iConditionNum 60, a
                        // time of 45 passes and 75 fails.
                        if (ConstValue.isWinOrFail == false)
                            return false;
                        if (currentNum <= iConditionNum)
                            return true;
                break;
            case missionType.DuoGuoZhangAi:
                        currentNum = data.GetPlayerLeftRightActionTime();
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.ManXueTongGuan:
                        currentNum = data.GetOtherCount(CollectData.Enum_CountType.FullHpClearStageTime);
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.SunXueYiDi:
                        currentNum = data.GetOtherCount(CollectData.Enum_CountType.LoseOneHpClearStageTime);
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.ShiFangJiNeng:
                        currentNum = data.GetOtherCount(CollectData.Enum_CountType.PlayerUseSkill);
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.ShiFangJiNeng_2:
                        currentNum = data.GetOtherCount(CollectData.Enum_CountType.PlayerUseSkill);
                        // Strict less-than: with iConditionNum 5, using skills 0 or 3 times passes
                        // and using them 5 times fails.
                        if (currentNum < iConditionNum)
                            return true;
                        break;
            case missionType.JiShaBOSS:
                        currentNum = data.GetKillBossNum();
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.JiShaBOSS_Time:
                        currentNum = data.GetOtherCount(CollectData.Enum_CountType.KillBossTime);
                        // Also needs at least one boss kill: with iConditionNum 90, a time of 80
                        // and one kill passes, while any time with no kill fails.
                        iTimeTemp = data.GetKillBossNum();
                        if (ConstValue.isWinOrFail == false)
                            return false;
                        if (currentNum <= iConditionNum && iTimeTemp >= 1)
                            return true;
                break;
            case missionType.JieSuoGuanQia:
                        // Reads the global highest stage index instead of data, so the CollectData
                        // passed in plays no part here.
                        currentNum = ConstValue.iStageIndexMax;
                        if (ConstValue.iStageIndexMax >= iConditionNum)
                            return true;
                break;
            case missionType.FuHuoCiShu:
                        currentNum = data.GetOtherCount(CollectData.Enum_CountType.PlayerRevive);
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.JiNengShengJi:
                        ThrowException();
                break;
            case missionType.DaoJuShengJi:
                        currentNum = data.GetOtherCount(CollectData.Enum_CountType.ItemUpdateTime);
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.ZhuangBeiShengJi:
                        currentNum = data.GetOtherCount(CollectData.Enum_CountType.EquipmentUpdateTime);
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.JueSeShengJi:
                        ThrowException();
                        break;
            case missionType.ChiNuQiDou:
                break;
            case missionType.ChiTouZi:
                        // These four types use fixed item ids rather than iItemID;
                        // GetMissionSaveData and ParseMissionSaveData use the same ids.
                        currentNum = data.GetItemNum(24);
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.ChiHuDun:
                        currentNum = data.GetItemNum(2);
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.ChiCiTie:
                        currentNum = data.GetItemNum(1);
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.ChiJiaSu:
                        currentNum = data.GetItemNum(20);
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.PaiHangBang_MingCi:
                        currentNum = GodBLL.iMingCi;
                        // A rank of 0 or below means no rank and fails. Otherwise lower is better,
                        // so rank 3 meets iConditionNum 10 but rank 12 does not.
                        if (currentNum <= 0)
                            return false;
                        if (currentNum <= iConditionNum)
                            return true;
                break;
            case missionType.ItemTrigger:
                        // Counts how often item iItemID has triggered, as recorded in data.
                        currentNum = data.ItemTrigger_GetTime(iItemID);
                        if (currentNum >= iConditionNum)
                            return true;
                break;
            case missionType.StageTime:
                        if (GameMainBLL_Evbelio.instance != null)
                        {
                            // Stage time is truncated to whole units by the int cast, so 59.9
                            // counts as 59. Without a GameMainBLL_Evbelio instance this type
                            // never succeeds.
                            currentNum = (int)GameMainBLL_Evbelio.instance.attrStageTime;
                            if (currentNum >= iConditionNum)
                                return true;
                        }
                        break;
                    default:
                break;
        }
        // Reached when a branch's comparison fails or when the type has no measuring branch.
        return false;
    }
    /// <summary>
    /// 获取需要存档的数据
    /// </summary>
    public string GetMissionSaveData()
    {
        // dataMission must be non-null here. Single counters are saved as decimal text; types
        // whose data holds several entries return CollectData's own string form instead.
        CollectData data = this.dataMission;
        // -9999 marks that no single number was read. If it stays, the result is either the string
        // set by a branch or null, for example for ChiNuQiDou or an unnamed type.
        int value = -9999;
        string result = null;
        switch (this.type)
        {
            case missionType.TiaoYue:
                value = data.GetPlayerActionTime(Enum_PlayerAction.Jump);
                break;
            case missionType.DiHua:
                value = data.GetPlayerActionTime(Enum_PlayerAction.Slide);
                break;
            case missionType.ShouJiDaoJu:
                result = data.GetItemSaveData();
                break;
            case missionType.ChiNengLiangDou:
            case missionType.ChiJinBi:
                value = data.GetItemNum(iItemID);
                break;
            case missionType.JiShaGuaiWu:
                if (iEnemyID == -1)
                    result = data.GetKillEnemySaveData();
                else
                    value = data.GetKillEnemyNum(iEnemyID);
                break;
            case missionType.QianDaoJiangLi:
                        ThrowException();
                break;
            case missionType.JueSeSiWang:
                value = data.GetOtherCount(CollectData.Enum_CountType.PlayerDead);
                break;
            case missionType.TongGuanShiJian:
                value = data.GetOtherCount(CollectData.Enum_CountType.StageClearTime);
                break;
            case missionType.DuoGuoZhangAi:
                result = data.GetPlayerActionSaveData();
                break;
            case missionType.ManXueTongGuan:
                value = data.GetOtherCount(CollectData.Enum_CountType.FullHpClearStageTime);
                break;
            case missionType.SunXueYiDi:
                value = data.GetOtherCount(CollectData.Enum_CountType.LoseOneHpClearStageTime);
                break;
            case missionType.ShiFangJiNeng:
                value = data.GetOtherCount(CollectData.Enum_CountType.PlayerUseSkill);
                break;
            case missionType.ShiFangJiNeng_2:
                value = data.GetOtherCount(CollectData.Enum_CountType.PlayerUseSkill);
                break;
            case missionType.JiShaBOSS:
                // Boss kills share the kill-enemy record format, which ParseMissionSaveData reads
                // back with ParseKillEnemyData.
                result = data.GetKillEnemySaveData();
                break;
            case missionType.JiShaBOSS_Time:
                value = data.GetOtherCount(CollectData.Enum_CountType.KillBossTime);
                break;
            case missionType.JieSuoGuanQia:
                value = ConstValue.iStageIndexMax;
                break;
            case missionType.FuHuoCiShu:
                value = data.GetOtherCount(CollectData.Enum_CountType.PlayerRevive);
                break;
            case missionType.JiNengShengJi:
                ThrowException();
                break;
            case missionType.DaoJuShengJi:
                        ThrowException();
                break;
            case missionType.ZhuangBeiShengJi:
                        ThrowException();
                break;
            case missionType.JueSeShengJi:
                        ThrowException();
                break;
            case missionType.ChiNuQiDou:
                break;
            case missionType.ChiTouZi:
                value = data.GetItemNum(24);
                break;
            case missionType.ChiHuDun:
                value = data.GetItemNum(2);
                break;
            case missionType.ChiCiTie:
                value = data.GetItemNum(1);
                break;
            case missionType.ChiJiaSu:
                value = data.GetItemNum(20);
                break;
            case missionType.ItemTrigger:
                value = data.ItemTrigger_GetTime(iItemID);
                break;
            case missionType.StageTime:
                if (GameMainBLL_Evbelio.instance != null)
                    value = (int)GameMainBLL_Evbelio.instance.attrStageTime;
                else
                    value = 0;
                break;
            default:
                break;
        }
        // Only a number actually read by a branch overwrites result, so the string results of the
        // multi-entry branches are kept as they are.
        if (value != -9999)
            result = value.ToString();

        return result;
    }
    /// <summary>
    /// 根据传入的存档数据，自动赋值给相应的对象
    /// </summary>
    public void ParseMissionSaveData(string database)
    {
        // Expects a string produced by GetMissionSaveData for the same type, and needs dataMission
        // to exist already.
        CollectData data = this.dataMission;
        int iValue = 0;
        // TryParse sets iValue to 0 when the text is null or not a number, such as the composite
        // strings; those branches parse database themselves instead.
        Int32.TryParse(database, out iValue);
        switch (this.type)
        {
            case missionType.TiaoYue:
                data.SetPlayerActionTime(Enum_PlayerAction.Jump, iValue);
                break;
            case missionType.DiHua:
                data.SetPlayerActionTime(Enum_PlayerAction.Slide, iValue);
                break;
            case missionType.ShouJiDaoJu:
                data.ParseItemData(database);
                break;
            case missionType.ChiNengLiangDou:
            case missionType.ChiJinBi:
                data.SetItemNum(this.iItemID, iValue);
                break;
            case missionType.JiShaGuaiWu:
                if (iEnemyID == -1)
                    data.ParseKillEnemyData(database);
                else
                    data.SetKillEnemy((Enum_EnemyType)this.iEnemyID, iValue);
                break;
            case missionType.QianDaoJiangLi:
                        ThrowException();
                break;
            case missionType.JueSeSiWang:
                data.SetOtherCount(CollectData.Enum_CountType.PlayerDead, iValue);
                break;
            case missionType.TongGuanShiJian:
                data.SetOtherCount(CollectData.Enum_CountType.StageClearTime, iValue);
                break;
            case missionType.DuoGuoZhangAi:
                data.ParsePlayerActionData(database);
                break;
            case missionType.ManXueTongGuan:
                data.SetOtherCount(CollectData.Enum_CountType.FullHpClearStageTime, iValue);
                break;
            case missionType.SunXueYiDi:
                data.SetOtherCount(CollectData.Enum_CountType.LoseOneHpClearStageTime, iValue);
                break;
            case missionType.ShiFangJiNeng:
                data.SetOtherCount(CollectData.Enum_CountType.PlayerUseSkill, iValue);
                break;
            case missionType.ShiFangJiNeng_2:
                data.SetOtherCount(CollectData.Enum_CountType.PlayerUseSkill, iValue);
                break;
            case missionType.JiShaBOSS:
                data.ParseKillEnemyData(database);
                break;
            case missionType.JiShaBOSS_Time:
                data.SetOtherCount(CollectData.Enum_CountType.KillBossTime, iValue);
                break;
            case missionType.JieSuoGuanQia:
                ThrowException();
                break;
            case missionType.FuHuoCiShu:
                data.SetOtherCount(CollectData.Enum_CountType.PlayerRevive, iValue);
                break;
            case missionType.JiNengShengJi:
                ThrowException();
                break;
            case missionType.DaoJuShengJi:
                        ThrowException();
                break;
            case missionType.ZhuangBeiShengJi:
                        ThrowException();
                break;
            case missionType.JueSeShengJi:
                        ThrowException();
                break;
            case missionType.ChiNuQiDou:
                break;
            case missionType.ChiTouZi:
                // Same fixed item ids as in CheckCondition and GetMissionSaveData, so these three
                // places must stay in step.
                data.SetItemNum(24, iValue);
                break;
            case missionType.ChiHuDun:
                data.SetItemNum(2, iValue);
                break;
            case missionType.ChiCiTie:
                data.SetItemNum(1, iValue);
                break;
            case missionType.ChiJiaSu:
                data.SetItemNum(20, iValue);
                break;
            case missionType.ItemTrigger:
                data.ItemTrigger_SetTime(iItemID, iValue);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 执行相关任务成功的回调函数
    /// </summary>
    public void RunAction()
    {
        // The callback is cleared after its first call, so it fires once per assignment; further
        // calls do nothing until a new callback is set.
        if (this.action_MeetContition != null)
        {
            // Passes iMissionIndex so that one handler can serve several conditions.
            this.action_MeetContition(iMissionIndex);
            this.action_MeetContition = null;
        }
    }

    /// <summary>
    /// 重置该实体的一些状态
    /// </summary>
    public void Reset()
    {
        // An existing CollectData is cleared with ResetAll rather than replaced, so every holder
        // of that same object sees the cleared counters.
        if (dataMission == null)
            dataMission = new CollectData();
        else
            dataMission.ResetAll();
        // Only the finish and claim flags are cleared; enumChengJiuState, action_MeetContition and
        // the config fields keep their values.
        attrFinish = false;
        attrLingQu = false;
    }

    /// <summary>
    /// 如果未实现，通过该方法提示出来。
    /// </summary>
    private void ThrowException()
    {
    }

    /// <summary>
    /// Splits strAwardItem on '*' into integers: "7*3*9*1" gives [7,3,9,1], which
    /// GiveRewards_Evbelio reads as id and amount pairs. Returns null when the text is null or
    /// empty.
    /// </summary>
    public Int32[] GetAwardDatas()
    {
        if (string.IsNullOrEmpty(strAwardItem))
            return null;
        // The array is built once and cached. Later changes to strAwardItem are not picked up, and
        // every caller gets the same array, so writing into it changes later rewards.
        if (this.arrAwardItem == null)
        {
            string[] temp = this.strAwardItem.Split('*');
            this.arrAwardItem = new Int32[temp.Length];
            for (int i = 0; i < this.arrAwardItem.Length; i++)
            {
                // Int32.Parse throws on any non-numeric piece, for example text with a stray or
                // trailing '*'.
                this.arrAwardItem[i] = Int32.Parse(temp[i]);
            }
            return arrAwardItem;
        }
        else
            return arrAwardItem;
    }
    /// <summary>
    /// 通关后给予玩家奖励
    /// </summary>
    public void GiveRewards_Evbelio()
    {
        // Only positive amounts are granted; a zero or negative config value adds nothing.
        if (this.iAwardMoney > 0)
        {
            dradevan.framework.Manager_BLL.instance.model.attrPublicData.attrJinBi += this.iAwardMoney;
        }
        if (this.iAwardZuanShi > 0)
        {
            dradevan.framework.Manager_BLL.instance.model.attrPublicData.attrGouYu += this.iAwardZuanShi;
        }

        Int32[] arrRet = GetAwardDatas();
        if (arrRet != null)
        {
            int id = 0;
            int index = 0;
            DaoJu_Node_33 data = null;
            // Steps by two, with arrRet[i] as an item id and arrRet[i+1] as its amount: [7,3,9,1]
            // grants 3 of item 7 and 1 of item 9.
            for (int i = 0; i < arrRet.Length; i += 2)
            {
                id = arrRet[i];
                data = LuaTools.GetItemData(id);
                if (data != null)
                {
                    // Player data is keyed by the item's enumIndex, not by the config id, so each
                    // id is first looked up through LuaTools.
                    index = data.enumIndex;
                    dradevan.framework.Manager_BLL.instance.model.attrPublicData.ChangeItemNum_Evbelio(index, arrRet[i + 1]);
                }
                else
                {
                    // An unknown id is logged and skipped, and the remaining pairs are still
                    // granted.
                    Print.coutForce("MissionCondition:GiveRewards_Evbelio()() 指定的ID未找到道具.", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                }
            }
        }
    }

    public int GetMissionType()
    {
        return (int)type;
    }

    /// <summary>
    /// Uses the raw strDescription, '|' parts included, not the description property; the output
    /// looks like "ID:5, Name:..., Des:a|b".
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("ID:");
        builder.Append(this.iID);
        builder.Append(", Name:");
        builder.Append(this.strName);
        builder.Append(", Des:");
        builder.Append(this.strDescription);
        return builder.ToString();
    }
}
