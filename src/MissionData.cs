/*
 * Keeps the player's daily missions, per-stage missions, achievements and stage star ratings. It
 * loads their conditions from Lua tables and the built-in tables below, and writes progress and
 * states to PlayerPrefs. The constructor builds everything in a fixed order: counters first, then
 * daily missions, achievements and star conditions. Counted events enter through AddOtherCount,
 * which pushes a delta into every CollectData registered in listUpdate and then rechecks
 * achievements and daily missions. Daily and stage missions share arrCurrentMissionData;
 * InitCurrentMission and InitStageMission_Evbelio each allocate a new array for it, so the later
 * call replaces the other's contents.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using dradevan.Tools;
using dradevan.framework;
using LuaInterface;
using dradevan.Item;

public class MissionData
{
    /// <summary>
    /// 日常任务的数量
    /// </summary>
    public const byte bDaliyMissionNum = 3;

    /// <summary>
    /// Current position of each tier inside missionRichangOrder. Position 0 is the filler row, so
    /// ResetOrderMission starts each tier at 1. The positions are persisted as "a|b|c" under
    /// KeyMissionID_Order.
    /// </summary>
    public int[] index_mission_order = new int[bDaliyMissionNum];
    /// <summary>
    /// Number of non-empty cells in each tier's column of MISSION_RICHANG_ORDER, filler row
    /// included; GetNewMission wraps a position back to 1 once it reaches this count.
    /// </summary>
    public int[] index_mission_num_max = new int[bDaliyMissionNum];
    /// <summary>
    /// Per-slot finished flags written by CheckMission; each call clears them first and then sets
    /// only the slots that were already finished before that call.
    /// </summary>
    public bool[] index_mission_over_bool = new bool[bDaliyMissionNum];


    public string[,] Mission_Richang;
    public bool isAddStar = false;
    public string[,] Login_Reward;
    /// <summary>
    /// Counters that receive AddOtherCount deltas: the achievement counter, the star counter and
    /// the counter of each registered daily mission. AddCollectDataToList refuses duplicates, so a
    /// counter is fed once per delta.
    /// </summary>
    public List<CollectData> listUpdate;
    public int iMissionNum;
    /// <summary>
    /// Daily order transposed to [tier, position]: row j holds column j of MISSION_RICHANG_ORDER,
    /// with each kept cell at its original row position.
    /// </summary>
    public string[,] missionRichangOrder;//日常任务的排序
    /// <summary>
    /// All daily mission conditions from the Lua mission table. The objects placed in
    /// arrCurrentMissionData are these same instances, so changing a slot's flags or counter
    /// changes the entry here too.
    /// </summary>
    List<MissionCondition> listMissionData; //原版数据sheet中的任务条件
    /// <summary>
    /// Three daily slots, or one slot per order column after InitStageMission_Evbelio replaces it;
    /// both the daily and the stage paths read and write this same array.
    /// </summary>
    public MissionCondition[] arrCurrentMissionData; //当前任务数据，每日三个任务
    /// <summary>
    /// Number of slots that CheckMission found already finished at the start of its pass.
    /// </summary>
    public int missionFinshedNum;//完成的任务的数量
    [HideInInspector]
    public bool isNewMissonData; //是否是新的任务列表 - 每天0点刷新
    public string[] LOGIN_REWARD = new string[] { "20005*1" , "999*4" , "40019*9", "40005*999", "20009*5", "40005*2999", "40020*500" };
    /// <summary>
    /// Reset to 0 by InitStageMission_Evbelio and not otherwise changed in this class.
    /// </summary>
    public int iStageMissionFinishNum = 0;//每关完成任务的数量
    /// <summary>
    /// One counter set shared by all achievements: CheckChengJiu, CheckAllChengJiu and
    /// GetChengJiuState all evaluate against it, and SaveChengJiuData stores it under
    /// KeyChengJiuData.
    /// </summary>
    public CollectData dataChengJiu;//成就数据
    /// <summary>
    /// All achievement conditions built from arrChengJiuData. CheckAllChengJiu may reorder this
    /// list by state, but saving sorts by ID, so the stored record doesn't follow the display
    /// order.
    /// </summary>
    public List<MissionCondition> listChengJiu;//成就数量
    /// <summary>
    /// Maps each missionType to the list of achievements of that type, which lets CheckChengJiu
    /// test only the types in one group.
    /// </summary>
    private Hashtable tableChengJiu;
    /// <summary>
    /// Counter set for the stage being rated. InitStar clears it, and GetStageStarState tags it
    /// with ID_Star before each check.
    /// </summary>
    public CollectData dataStageStar;//每关的评星数据
    /// <summary>
    /// Star conditions built once from STAR_TEXT; InitStar looks up STAGE_STAR IDs in this list.
    /// </summary>
    private List<MissionCondition> listStageStar;
    /// <summary>
    /// The three star conditions of the current stage, filled by InitStar; a slot whose ID isn't in
    /// listStageStar stays null.
    /// </summary>
    public MissionCondition[] arrStageStarCondition;//玩家关卡的评星任务数据


    #region 任务、成就、评星的共用数据sheet
    /// <summary>
    /// Column positions for the rows of the shared mission, achievement and star sheet, 0 to 16.
    /// The explicit 14 equals what implicit numbering already gives after SingleStageOrAddUp = 13.
    /// Rows in arrChengJiuData carry 17 cells, while rows in STAR_TEXT carry 14 and so end at
    /// SingleStageOrAddUp.
    /// </summary>
    public enum Enum_StarCondition
    {
        ID = 0, Name = 1, Description, Type,
        Num, ItemID, ActionID, EnemyID,
        PlayerLevel, AwardExp, AwardMoney, AwardItem,
        BeforeCondition, SingleStageOrAddUp, DifficultyLevel =14,
        RefreshTime, AchievePoint
    }
    /// <summary>
    /// Order table indexed [row, column]: row 0 is a filler of "0" cells and row i is Lua row i.
    /// The daily path reads each column as a difficulty tier; the stage path reads row stageIndex
    /// as that stage's missions, one per column.
    /// </summary>
    public string[,] MISSION_RICHANG_ORDER;
    /// <summary>
    /// Three star-condition IDs per stage, indexed by stage. Row 0 is zeros and matches no
    /// STAR_TEXT ID, so stage index 0 leaves every star slot null. InitStar clamps the stage index
    /// to 0..20.
    /// </summary>
    private int[,] STAGE_STAR = new int[,]{
        { 0, 0, 0 },
        { 95001, 10001, 94001 },
        { 15001, 14001, 25001 },
        { 15002, 10002, 95004 },
        { 93002, 25002, 14001 },
        { 94002, 15001, 95002 },
        { 94003, 15001, 95003 },
        { 17001, 15003, 14001 },
        { 95005, 93002, 25003 },
        { 95006, 13001, 94002 },
        { 95007, 25004, 15002 },
        { 15003, 17002, 25005 },
        { 95005, 93003, 10003 },
        { 95008, 95009, 13001 },
        { 13001, 94003, 95009 },
        { 15005, 17002, 25004 },
        { 95015, 13001, 25005 },
        { 95012, 95016, 14001 },
        { 95017, 25006, 94002 },
        { 15005, 17006, 13001 },
        { 95014, 95012, 17007 }
    };

    /// <summary>
    /// Mission types rechecked for Enum_ChengJiuCheckType.PlayerControl; the next three arrays
    /// serve PlayerAction, EarnItem and KillEnemy the same way.
    /// </summary>
    private MissionCondition.missionType[] arrPlayerControlGroup = new MissionCondition.missionType[]{
        MissionCondition.missionType.TiaoYue,
        MissionCondition.missionType.DiHua,
        MissionCondition.missionType.DuoGuoZhangAi,
    };

    private MissionCondition.missionType[] arrPlayerActionGroup = new MissionCondition.missionType[]{
        MissionCondition.missionType.FuHuoCiShu,
        MissionCondition.missionType.ShiFangJiNeng,
        MissionCondition.missionType.JueSeSiWang,
        MissionCondition.missionType.ShiFangJiNeng_2,
    };

    private MissionCondition.missionType[] arrEarnItemGroup = new MissionCondition.missionType[]{
        MissionCondition.missionType.ChiJinBi,
        MissionCondition.missionType.ShouJiDaoJu,
        MissionCondition.missionType.ChiNengLiangDou,
    };

    private MissionCondition.missionType[] arrKillEnemyGroup = new MissionCondition.missionType[]{
        MissionCondition.missionType.JiShaGuaiWu,
        MissionCondition.missionType.JiShaBOSS,
    };

    /// <summary>
    /// Empty, so CheckChengJiu(OtherCount) loops over nothing and changes no achievement, even
    /// though AddOtherCount calls it on every delta.
    /// </summary>
    private MissionCondition.missionType[] arrOtherCountGroup = new MissionCondition.missionType[]{
    };

    /// <summary>
    /// Event categories for CheckChengJiu. EnumLength, or any other value outside the switch, maps
    /// to no group, so such a call checks nothing.
    /// </summary>
    public enum Enum_ChengJiuCheckType
    {
        PlayerControl, PlayerAction,
        EarnItem, KillEnemy, OtherCount,
        EnumLength
    }

    /// <summary>
    /// One star condition row per ID. IDs such as 93001, 95001 and 11001 also appear in
    /// arrChengJiuData with a different meaning, so star lookups must stay in listStageStar and
    /// achievement lookups in listChengJiu. InitStageStar sets this table to null once it has been
    /// parsed.
    /// </summary>
    private string[,] STAR_TEXT = new string[,]{
        {"93001","获得金币","获得金币{IT_2003}×20个|获得金币20个","93","20","2","","","0","20","0","0","0","0"},
        {"93002","获得金币","获得金币{IT_2003}×40个|获得金币40个","93","40","2","","","0","50","0","0","0","0"},
        {"93003","获得金币","获得金币{IT_2003}×60个|获得金币60个","93","60","2","","","0","100","0","0","0","0"},
        {"13001","满血通关","满血{IT_2012}通关|满血通关","13","1","","","","0","20","0","0","0","0"},
        {"10001","通关时间","通关时间{IT_2011}少于120秒|通关时间少于120秒","10","120","","","","0","50","0","0","0","0"},
        {"10002","通关时间","通关时间{IT_2011}少于180秒|通关时间少于180秒","10","180","","","","0","100","0","0","0","0"},
        {"94001","击杀怪物","击杀怪物{IT_2009}×20只|击杀怪物20只","94","20","","","0","0","20","0","0","0","0"},
        {"94002","击杀怪物","击杀怪物{IT_2009}×30只|击杀怪物30只","94","30","","","0","0","50","0","0","0","0"},
        {"94003","击杀怪物","击杀怪物{IT_2009}×40只|击杀怪物40只","94","40","","","0","0","100","0","0","0","0"},
        {"95001","获得能量豆","获得能量豆{IT_2005}×18个|获得能量豆18个","19","18","3","","","0","20","0","0","0","0"},
        {"95002","获得能量豆","获得能量豆{IT_2005}×20个|获得能量豆20个","19","20","3","","","0","50","0","0","0","0"},
        {"95003","获得能量豆","获得能量豆{IT_2005}×25个|获得能量豆25个","19","25","3","","","0","100","0","0","0","0"},
        {"14001","只损一血通关","只损一血{IT_2012}通关|只损一血通关","14","1","","","","0","20","0","0","0","0"},
        {"11001","躲避障碍","躲避障碍{IT_2000}×3次|躲避障碍3次","11","3","","","","0","50","0","0","0","0"},
        {"15001","释放技能","释放技能{IT_2010}最少1次|释放技能最少1次","15","1","","","","0","100","0","0","0","0"},
        {"15002","释放技能","释放技能{IT_2010}少于3次|释放技能少于3次","30","3","","","","0","20","0","0","0","0"},
        {"17001","通关时间","通关时间{IT_2011}少于180秒|通关时间少于180秒","17","180","","","","0","50","0","0","0","0"},
        {"16001","击杀BOSS","击杀BOSS{IT_2008}×7次|击杀BOSS7次","16","7","","","","0","100","0","0","0","0"},
        {"25001","躲避障碍","躲避障碍{IT_2000}×10次|躲避障碍10次","11","10","","","","","","","","",""},
        {"95004","获得怒气","获得怒气{IT_2006}×1次|获得怒气1次","25","1","5","","","","","","","",""},
        {"25002","躲避障碍","躲避障碍{IT_2000}×15次|躲避障碍15次","11","15","","","","","","","","",""},
        {"95005","获得骰子","获得骰子{IT_2007}×1个|获得骰子1个","26","1","20","","","","","","","",""},
        {"25003","躲避障碍","躲避障碍{IT_2000}×18次|躲避障碍18次","11","18","","","","","","","","",""},
        {"95006","获得灵光盾","获得灵光盾{IT_2004}×2次|获得灵光盾2次","27","2","1","","","","","","","",""},
        {"95007","获得骰子","获得骰子{IT_2007}×5个|获得骰子5个","26","5","20","","","","","","","",""},
        {"25004","躲避障碍","躲避障碍{IT_2000}×25次|躲避障碍25次","11","25","","","","","","","","",""},
        {"15003","释放技能","释放技能{IT_2010}少于5次|释放技能少于5次","30","5","","","","","","","","",""},
        {"17002","通关时间","通关时间{IT_2011}少于240秒|通关时间少于240秒","17","240","","","","","","","","",""},
        {"25005","躲避障碍","躲避障碍{IT_2000}×30次|躲避障碍30次","11","30","","","","","","","","",""},
        {"95008","获得磁铁","获得磁铁{IT_2001}×2次|获得磁铁2次","28","2","0","","","","","","","",""},
        {"95009","获得能量豆","获得能量豆{IT_2005}×30个|获得能量豆30个","19","30","3","","","","","","","",""},
        {"15004","释放技能","释放技能{IT_2010}少于7次|释放技能少于7次","30","7","","","","","","","","",""},
        {"95010","获得骰子","获得骰子{IT_2007}×4个|获得骰子4个","26","4","20","","","","","","","",""},
        {"94004","击杀怪物","击杀怪物{IT_2009}×15只|击杀怪物15只","94","15","","","0","","","","","",""},
        {"94005","击杀怪物","击杀怪物{IT_2009}×20只|击杀怪物20只","94","20","","","0","","","","","",""},
        {"94006","击杀怪物","击杀怪物{IT_2009}×25只|击杀怪物25只","94","25","","","","","","","","",""},
        {"15005","释放技能","释放技能{IT_2010}少于10次|释放技能少于10次","30","10","","","","","","","","",""},
        {"17003","通关时间","通关时间{IT_2011}少于280秒|通关时间少于280秒","17","280","","","","","","","","",""},
        {"95011","获得能量豆","获得能量豆{IT_2005}×35个|获得能量豆35个","19","35","3","","","","","","","",""},
        {"95012","获得骰子","获得骰子{IT_2007}×3个|获得骰子3个","26","3","20","","","","","","","",""},
        {"17004","通关时间","通关时间{IT_2011}少于40秒|通关时间少于40秒","17","40","","","","","","","","",""},
        {"95013","获得加速","获得加速{IT_2002}6次|获得加速6次","29","6","","","","","","","","",""},
        {"95014","获得灵光盾","获得灵光盾{IT_2004}×1次|获得灵光盾1次","27","1","3","","","","","","","",""},
        {"17005","通关时间","通关时间{IT_2011}少于30秒|通关时间少于30秒","17","30","","","","","","","","",""},
        {"93004","获得金币","获得金币{IT_2003}×40个|获得金币40个","93","40","2","","","","","","","",""},
        {"25006","躲避障碍","躲避障碍{IT_2000}×40次|躲避障碍40次","11","40","","","","","","","","",""},
        {"10003","通关时间","通关时间{IT_2011}少于55秒|通关时间少于55秒","10","55","","","","0","100","0","0","0","0"},
        {"95015","获得灵光盾","获得灵光盾{IT_2004}×11次|获得灵光盾11次","27","11","3","","","","","","","",""},
        {"95016","获得加速","获得加速{IT_2002}10次|获得加速10次","29","10","","","","","","","","",""},
        {"95017","获得磁铁","获得磁铁{IT_2001}×3次|获得磁铁3次","28","3","0","","","","","","","",""},
        {"17006","通关时间","通关时间{IT_2011}少于300秒|通关时间少于300秒","17","300","","","","","","","","",""},
        {"17007","通关时间","通关时间{IT_2011}少于75秒|通关时间少于75秒","17","75","","","","","","","","",""},
    };

    /// <summary>
    /// Achievement rows. InitChengJiuData parses them once and then sets this field to null, so
    /// that method can't run a second time on the same instance.
    /// </summary>
    public string[,] arrChengJiuData = new string[,]{
        {"91001","疯狂跳跃","跳跃达到200次","91","200","","0","","1-100","5","0","0","0","1","0","0","50"},
        {"91002","超级跳跃","跳跃达到500次","91","500","","0","","1-100","15","0","0","0","1","0","0","75"},
        {"91003","弹跳者","跳跃达到1000次","91","1000","","0","","1-100","30","0","0","0","1","0","0","100"},
        {"92001","疯狂下滑","下滑达到200次","92","200","","1","","1-100","5","0","0","0","1","0","0","50"},
        {"92002","超灵活","下滑达到600次","92","600","","1","","1-100","15","0","0","0","1","0","0","75"},
        {"92003","下滑达人","下滑达到1200次","92","1200","","1","","1-100","30","0","0","0","1","0","0","100"},
        {"93001","初入小康","累积获得200个金币","93","200","19","","","1-100","5","0","0","0","1","0","0","50"},
        {"93002","金币狂人","累积获得800个金币","93","800","19","","","1-100","15","0","0","0","1","0","0","75"},
        {"93003","视财如命","累积获得2500个金币","93","2500","19","","","1-100","30","0","0","0","1","0","0","100"},
        {"95001","恋物癖","累积获得50个道具","95","50","","","","1-100","5","0","0","0","1","0","0","25"},
        {"95002","收集达人","累积获得180个道具","95","180","","","","1-100","15","0","0","0","1","0","0","50"},
        {"95003","收集狂","累积获得500个道具","95","500","","","","1-100","30","0","0","0","1","0","0","100"},
        {"97001","冲关高手","累积登录5天","97","5","","","","1-100","5","0","0","0","1","0","0","25"},
        {"97002","我爱冲关","累积登录10天","97","10","","","","1-100","15","0","0","0","1","0","0","50"},
        {"97003","终身粉丝","累积登录15天","97","15","","","","1-100","30","0","0","0","1","0","0","100"},
        {"98001","冲关新人","累积死亡20次","98","20","","","","1-100","5","0","0","0","1","0","0","25"},
        {"98002","再接再厉","累积死亡40次","98","40","","","","1-100","5","0","0","0","1","0","0","50"},
        {"98003","涅槃重生","累积死亡60次","98","60","","","","1-100","5","0","0","0","1","0","0","100"},
        {"11001","闪避达人","累积躲闪障碍物300次","11","300","","","","1-100","5","0","0","0","1","0","0","25"},
        {"11002","金手指","累积躲闪障碍物800次","11","800","","","","1-100","15","0","0","0","1","0","0","50"},
        {"11003","骇客帝国","累积躲闪障碍物2000次","11","2000","","","","1-100","15","0","0","0","1","0","0","100"},
        {"18001","通关新人","累积解锁5个关卡","18","5","","","","1-100","5","0","0","0","1","0","0","50"},
        {"18002","通关高手","累积解锁10个关卡","18","10","","","","1-100","5","0","0","0","1","0","0","50"},
        {"18003","解锁达人","累积解锁15个关卡","18","15","","","","1-100","15","0","0","0","1","0","0","50"},
        {"18004","通关王","累积解锁20个关卡","18","20","","","","1-100","15","0","0","0","1","0","0","50"},
        {"19001","变身新人","累积获得800个能量豆","19","800","15","","","1-100","15","0","0","0","1","0","0","25"},
        {"19002","变身达人","累积获得1500个能量豆","19","1500","15","","","1-100","15","0","0","0","1","0","0","50"},
        {"19003","变形金刚","累积获得3000个能量豆","19","3000","15","","","1-100","15","0","0","0","1","0","0","100"},
        {"19004","超级变身","累积获得5000个能量豆","19","5000","15","","","1-100","5","0","0","0","1","0","0","200"},
        {"20001","不死鸟","累积复活过10次","20","10","","","","1-100","5","0","0","0","1","0","0","100"},
        {"20002","无限复活","累积复活过20次","20","20","","","","1-100","5","0","0","0","1","0","0","100"},
        {"20003","不死达人","累积复活过30次","20","30","","","","1-100","5","0","0","0","1","0","0","100"},
        {"20004","终极土豪","累积复活过40次","20","40","","","","1-100","5","0","0","0","1","0","0","100"},
        {"22001","能力者","任意属性累积升级3次","22","3","","","","1-100","5","0","0","0","1","0","0","25"},
        {"22002","属性大师","任意属性累积升级6次","22","6","","","","1-100","5","0","0","0","1","0","0","25"},
        {"22003","超能者","任意属性累积升级9次","22","9","","","","1-100","15","0","0","0","1","0","0","50"},
        {"31001","跑酷大师","排名达到第1名","31","1","","","","1-100","200","0","0","0","1","0","0","250"},
        {"31002","领航先锋","排名达到第2名","31","2","","","","1-100","150","0","0","0","1","0","0","100"},
        {"31003","领跑者","排名达到第3名","31","3","","","","1-100","100","0","0","0","1","0","0","50"},
        {"31004","距离大师","排名达到第10名","31","10","","","","1-100","50","0","0","0","1","0","0","25"},
        {"31005","超远达人","排名达到第20名","31","20","","","","1-100","25","0","0","0","1","0","0","25"},
        {"31006","距离达人","排名达到第50名","31","50","","","","1-100","20","0","0","0","1","0","0","25"},
        {"31007","马拉松","排名达到第100名","31","100","","","","1-100","15","0","0","0","1","0","0","25"},
        {"31008","领航者","排名达到第200名","31","200","","","","1-100","10","0","0","0","1","0","0","25"},
        {"31009","领先者","排名达到第300名","31","300","","","","1-100","5","0","0","0","1","0","0","25"},

    };

    #endregion




    /// <summary>
    /// Order matters here. listUpdate must exist before any AddCollectDataToList call, and
    /// dataChengJiu must exist before InitChengJiuData, whose LoadChengJiuData parses saved
    /// counters into it. GC.Collect runs after InitChengJiuData and InitStageStar have set
    /// arrChengJiuData and STAR_TEXT to null.
    /// </summary>
    public MissionData()
    {
        dataChengJiu = new CollectData();
        listUpdate = new List<CollectData>();
        AddCollectDataToList(dataChengJiu);
        dataStageStar = new CollectData();
        AddCollectDataToList(dataStageStar);
        InitMissionData();
        InitChengJiuData();
        InitStageStar();
        GC.Collect();//释放掉已经释放掉的内存
    }


    /// <summary>
    /// load收集数据的接口都需要加到集合中
    /// </summary>
    /// <param name="data"></param>
    private void AddCollectDataToList(CollectData data)
    {
        // A null counter is ignored, and so is one already in the list, so a counter registered
        // twice still receives each delta once.
        if (data == null) return;
        if (!this.listUpdate.Contains(data))
        {
            listUpdate.Add(data);
        }
    }
    /// <summary>
    /// Unregisters a counter so AddOtherCount stops feeding it; null or unregistered input does
    /// nothing.
    /// </summary>
    public void RemoveCollectDataInList(CollectData data)
    {
        if (data == null) return;
        if (this.listUpdate.Contains(data))
        {
            listUpdate.Remove(data);
        }
    }



    #region 日常任务数据   
    /// <summary>
    /// 初始化日常任务数据
    /// </summary>
    public void InitMissionData()
    {
        // Positions go back to 1 before the tables load; InitCurrentMission may then overwrite
        // them from PlayerPrefs.
        ResetOrderMission();
        listMissionData = new List<MissionCondition>();
        // The load mode is set to daily missions while these conditions are built;
        // InitChengJiuData switches it to the achievement mode before building its own conditions.
        GodBLL.instance.enum_MissionType_Load = GodBLL.Enum_MissionType_Load.日常任务;
        MissionCondition con = null;
        LuaTable value = AppTools.GetLuaTable("GameData.BaseData_Mission");

        int length = value.Count;
        // Lua tables are 1-based, so indices run from 1 through Count inclusive.
        for (int i = 1; i <= length; i++)
        { // 只能如此
            con = new MissionCondition(value[i] as LuaTable);
            listMissionData.Add(con);
        }

        iMissionNum = listMissionData.Count;


        LuaTable tableOrder = AppTools.GetLuaTable("GameData.BaseData_MissionIndex");
        length = tableOrder.Count;
        // The first row's cell count sets the column count for every row.
        LuaTable tableSingle = tableOrder[1] as LuaTable;
        int num = tableSingle.Count;
        // One extra row makes array row i line up with Lua row i and leaves row 0 as filler.
        // Example: 4 Lua rows of 3 cells give a 5 x 3 array whose row 0 is "0","0","0".
        MISSION_RICHANG_ORDER = new string[length + 1, num];
        length = MISSION_RICHANG_ORDER.GetLength(0);
        for (int i = 0; i < length; i++)
        {
            for (int j = 0; j < num; j++)
            {
                // Row 0 gets "0" cells instead of staying null, so it counts as non-empty in the
                // transpose below and parses as ID 0 on the stage path.
                if (i == 0)
                {
                    MISSION_RICHANG_ORDER[i, j] = "0";
                }
                else
                {
                    tableSingle = tableOrder[i] as LuaTable;
                    MISSION_RICHANG_ORDER[i, j] = tableSingle[j + 1].ToString();
                }
            }
        }

        // Called only after both Lua tables have been copied into managed objects and arrays.
        AppTools.CallLuaFunction("LuaFramework", "ReleaseData");

        // Counts start from zero on each call because the loop below only increments them.
        index_mission_num_max[0] = 0;
        index_mission_num_max[1] = 0;
        index_mission_num_max[2] = 0;
        length = MISSION_RICHANG_ORDER.GetLength(0);
        missionRichangOrder = new string[3, length];
        // Transposes so that tier j collects column j. Example: a column whose five cells, filler
        // included, are all non-empty gives index_mission_num_max[j] = 5, with real missions at
        // positions 1 to 4.
        for (int j = 0; j < missionRichangOrder.GetLength(0); j++)
        {
            for (int i = 0; i < length; i++)
            {
                // Empty cells are skipped and not counted, but kept cells stay at their row
                // position rather than being packed together.
                if (!String.IsNullOrEmpty(MISSION_RICHANG_ORDER[i, j]))
                {
                    index_mission_num_max[j]++;
                    missionRichangOrder[j, i] = MISSION_RICHANG_ORDER[i, j];
                }
            }
        }


        // Needs listMissionData and missionRichangOrder, which are both built above.
        InitCurrentMission();
    }
    /// <summary>
    /// 初始化当前需要显示的日常任务
    /// </summary>
    public void InitCurrentMission()
    {
        // A fresh array, so CreateAllMission's cleanup of old slots finds only nulls on this path.
        arrCurrentMissionData = new MissionCondition[3];
        string saveTime = Enum_PlayerPrefsKey.Key_PerDay_Mission_Time.ToString();
        // The date stored under this key decides the branch: a true result builds a new list for
        // the day, otherwise the saved list is restored.
        bool IsTimeBigger = ConstTools.isTodayBigger(saveTime);
        if (IsTimeBigger)
        {
            isNewMissonData = true;
            // Loads the stored positions into index_mission_order; the returned value is
            // overwritten below before use.
            int index = GetMissionID_Order();
            CreateAllMission();
            // Stores today's date under the same key that isTodayBigger checked above.
            string time = DateTime.Now.Date.ToShortDateString();
            PlayerPrefs.SetString(saveTime, time);
            PlayerPrefs.Save();

            // Advances from tier 0's position, which GetNewMission may have just wrapped, and
            // writes the result to all three tiers. Example: stored "3|3|3" gives today's missions
            // at position 3 and saves "4|4|4"; if a tier's count is 4, the next refresh wraps 4
            // back to 1.
            index = index_mission_order[0] + 1;
            SaveMissionID_Order(index);

        }
        else
        {
            // LoadMissionData returns false only when no mission ID record is stored. In that case
            // positions restart at 1 and a new list is built.
            if (!LoadMissionData())
            {
                this.ResetOrderMission();
                CreateAllMission();
            }
        }
    }
    /// <summary>
    /// 重置任务随机顺序
    /// </summary>
    public void ResetOrderMission()
    {
        // Position 1 is the first real row; position 0 is the filler.
        index_mission_order[0] = 1;
        index_mission_order[1] = 1;
        index_mission_order[2] = 1;
    }
    /// <summary>
    /// 每天刷新全部的任务列表
    /// </summary>
    public void CreateAllMission()
    {
        // Slot i takes its mission from tier i at that tier's current position.
        for (int i = 0; i < arrCurrentMissionData.Length; i++)
        {
            // The old mission's counter is cleared and unregistered before replacement, so
            // AddOtherCount no longer feeds it.
            if (this.arrCurrentMissionData[i] != null)
            {
                arrCurrentMissionData[i].dataMission.ResetAll();
                RemoveCollectDataInList(arrCurrentMissionData[i].dataMission);
                arrCurrentMissionData[i].dataMission = null;
            }
            arrCurrentMissionData[i] = GetNewMission(i, index_mission_order[i]);
            if (this.arrCurrentMissionData[i] != null)
            {
                AddCollectDataToList(arrCurrentMissionData[i].dataMission);
            }
        }
        // Only IDs and flags are written; the progress record is deleted next so that
        // LoadMissionData won't parse old progress onto the new missions.
        SaveMissionData(false);
        string saveKey = Enum_PlayerPrefsKey.KeyMissionData.ToString();
        PlayerPrefs.DeleteKey(saveKey);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// 重新设置某个指定等级的日常任务
    /// </summary>
    /// <param name="con"></param>
    /// <param name="index"></param>
    public void SetNewMission(MissionCondition con, int index)
    {
        // Only unregisters the old slot's counter. The new condition's counter isn't registered
        // here, and nothing is saved.
        if (arrCurrentMissionData[index] != null && arrCurrentMissionData[index].dataMission != null)
        {
            RemoveCollectDataInList(arrCurrentMissionData[index].dataMission);
        }
        arrCurrentMissionData[index] = con;
    }
    /// <summary>
    /// 按顺序得到指定等级的日常任务
    /// </summary>
    /// <param name="missionLevel">任务难度</param>
    /// <returns>新的指定任务</returns>
    public MissionCondition GetNewMission(int missionLevel, int index)
    {
        // Only tiers 0, 1 and 2 exist; any other level returns null without touching state.
        if (missionLevel < 0 || missionLevel > 2)
        {
            return null;
        }
        // Wraps past the end of a tier back to position 1, the first real row (position 0 is the
        // filler "0" row).
        if (index >= index_mission_num_max[missionLevel])
        {
            index = 1;
        }
        // The wrapped position is stored so that the saved order reflects it.
        index_mission_order[missionLevel] = index;
        int missionID = int.Parse(missionRichangOrder[missionLevel, index]);


        // Linear search by ID. The first match is returned as the shared instance from
        // listMissionData; no match returns null, and the order is then changed in memory but not
        // saved.
        for (int i = 0; i < listMissionData.Count; i++)
        {
            if (listMissionData[i].iID == missionID)
            {
                MissionCondition data = listMissionData[i];
                // Reuses the condition's existing counter after clearing it, so no progress
                // carries over into a fresh assignment.
                if (data.dataMission == null)
                {
                    data.dataMission = new CollectData();
                }
                else
                {
                    data.dataMission.ResetAll();
                }
                AddCollectDataToList(data.dataMission);
                data.attrFinish = false;
                data.attrLingQu = false;


                // Saved on each successful pick, so the stored order shows the last positions
                // used.
                string indexKey = index_mission_order[0] + "|" + index_mission_order[1] + "|" + index_mission_order[2];
                PlayerPrefs.SetString(Enum_PlayerPrefsKey.KeyMissionID_Order.ToString(), indexKey);
                PlayerPrefs.Save();

                return data;
            }
        }
        return null;
    }
    /// <summary>
    /// Puts all three tiers at one position and saves it; InitCurrentMission uses this to advance
    /// the daily rotation.
    /// </summary>
    public void SaveMissionID_Order(int index)
    {
        index_mission_order[0] = index;
        index_mission_order[1] = index;
        index_mission_order[2] = index;
        string indexKey = index_mission_order[0] + "|" + index_mission_order[1] + "|" + index_mission_order[2];

        PlayerPrefs.SetString(Enum_PlayerPrefsKey.KeyMissionID_Order.ToString(), indexKey);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// 读取存储的任务顺序，返回第一个任务的序号
    /// </summary>
    public int GetMissionID_Order()
    {
        // Expects the "a|b|c" form written by GetNewMission or SaveMissionID_Order; an empty or
        // missing value resets the positions to 1.
        string strOrder = PlayerPrefs.GetString(Enum_PlayerPrefsKey.KeyMissionID_Order.ToString());
        if (String.IsNullOrEmpty(strOrder))
        {
            this.ResetOrderMission();
        }
        else
        {
            string[] orderArr = strOrder.Split(new char[] { '|' });
            for (int i = 0; i < orderArr.Length; i++)
            {
                index_mission_order[i] = int.Parse(orderArr[i]);
            }
        }
        return index_mission_order[0];
    }

    /// <summary>
    /// Returns "error" for null. With showAll false, time, full-HP, lose-one-HP and boss missions
    /// yield an empty string; everything else gets colored progress text from
    /// ChangeColorStringBuilder.
    /// </summary>
    public string GetMissionRiChang(MissionCondition con,bool showAll)
    {
        if (con == null) return "error";
        if (!showAll)
        {
            switch (con.type)
            {
                case MissionCondition.missionType.TongGuanShiJian:
                case MissionCondition.missionType.ManXueTongGuan:
                case MissionCondition.missionType.SunXueYiDi:
                case MissionCondition.missionType.JiShaBOSS:
                case MissionCondition.missionType.JiShaBOSS_Time:
                    return string.Empty;
                default:
                    break;
            }
        }
        StringBuilder sb = this.ChangeColorStringBuilder(con);
        return sb.ToString();
    }
    /// <summary>
    /// 重置每日任务中不可叠加任务的进程
    /// </summary>
    public void ResetNoAddUpMissionData()
    {
        // Only slots whose isAddUp is false and which are not yet finished lose their progress;
        // finished slots keep their counters. The full save afterwards includes progress.
        int len = this.arrCurrentMissionData.Length;
        MissionCondition con = null;
        for (int i = 0; i < len; i++)
        {
            con = this.arrCurrentMissionData[i];
            if (con != null && con.isAddUp == false && con.dataMission != null)
            {
                if (con.attrFinish) continue;
                con.dataMission.ResetAll();
            }
        }
        SaveMissionData(true);
    }
    /// <summary>
    /// 检测当前日常任务是否完成
    /// </summary>
    public void CheckMission()
    {
        // A slot finished before this call counts toward missionFinshedNum and sets its over flag.
        // A slot that first meets its condition in this pass is marked finished, but it is counted
        // and flagged only on the next call. Progress is saved only when some slot changed.
        missionFinshedNum = 0;

        MissionCondition con = null;
        int len = arrCurrentMissionData.Length;
        int iGoalNum = 0;
        int finishNum = 0;
        bool isChange = false;

        for (int i = 0; i < len; i++)
        {
            con = arrCurrentMissionData[i];
            index_mission_over_bool[i] = false;
            if (con == null) continue;
            if (con.attrFinish == true)
            {
                index_mission_over_bool[i] = true;
                finishNum++;
                continue;
            }
            // iGoalNum receives the progress value; it is reused across slots and not read here.
            if (con.dataMission != null && con.IsMeetCondition(con.dataMission, ref iGoalNum))
            {
                con.attrFinish = true;
                isChange = true;
            }
        }
        missionFinshedNum = finishNum;
        if (isChange)
        {
            SaveMissionData(true);
        }
    }
    /// <summary>
    /// 任务数据存储接口
    /// </summary>
    public void SaveMissionData(bool saveAllData)
    {
        // KeyMissionID gets "id|finished|claimed" per slot joined by '*', with "error" for an
        // empty slot, e.g. "1001|1|0*1002|0|0*error". KeyMissionData gets each slot's
        // GetMissionSaveData string in the same order, written only when saveAllData is true.
        // Those strings must not contain '*', because LoadMissionData splits on it.
        if (arrCurrentMissionData == null) return;
        //id|是或否完成|是或否领取奖励
        string missionID_Key = Enum_PlayerPrefsKey.KeyMissionID.ToString();
        StringBuilder id = new StringBuilder();
        string missionData_Key = Enum_PlayerPrefsKey.KeyMissionData.ToString();
        string missionDateSave = null;
        StringBuilder sb = new StringBuilder();

        int len = arrCurrentMissionData.Length;
        MissionCondition con = null;
        for (int i = 0; i < len; i++)
        {
            con = arrCurrentMissionData[i];
            if (con == null)
            {
                id.Append("error");
                sb.Append("error");
            }
            else
            {
                id.Append(con.iID);
                id.Append('|');
                id.Append(con.attrFinish ? 1 : 0);
                id.Append('|');
                id.Append(con.attrLingQu ? 1 : 0);
                //数据目前先这样存取，必须要注意数据的错误。
                missionDateSave = con.GetMissionSaveData();
                sb.Append(missionDateSave);
            }
            // A separator goes only between slots, never after the last one.
            if (i + 1 < len)
            {
                id.Append('*');
                sb.Append('*');
            }
        }

        PlayerPrefs.SetString(missionID_Key, id.ToString());
        if (saveAllData)
        {
            PlayerPrefs.SetString(missionData_Key, sb.ToString());
        }
        PlayerPrefs.Save();
    }
    /// <summary>
    /// 任务数据读取接口
    /// </summary>
    private bool LoadMissionData()
    {
        string missionID_Key = Enum_PlayerPrefsKey.KeyMissionID.ToString();
        string missionData_Key = null;
        string[] arrData = null;
        string[] arrOnceData = null;
        // Everything is restored only when the ID record exists. A true result only means the
        // record existed: IDs no longer found in listMissionData still return true and leave their
        // slots null.
        if (PlayerPrefs.HasKey(missionID_Key))
        {
            arrData = PlayerPrefs.GetString(missionID_Key).Split(new char[] { '*' });

            MissionCondition item = null;
            int itemID;
            int thirdInt;
            int secondInt;
            int length = arrData.Length;
            for (int i = 0; i < length; i++)
            {
                if (!arrData[i].Equals("error"))
                {
                    arrOnceData = arrData[i].Split(new char[] { '|' });
                    // Entries without '|' are skipped. Slot i follows the entry's position in the
                    // record.
                    if (arrOnceData.Length > 1)
                    {
                        itemID = int.Parse(arrOnceData[0]);
                        secondInt = int.Parse(arrOnceData[1]);
                        thirdInt = int.Parse(arrOnceData[2]);
                        item = listMissionData.FirstOrDefault(node => node.iID == itemID);
                        if (item != null)
                        {
                            item.attrFinish = secondInt == 1;
                            item.attrLingQu = thirdInt == 1;
                            // Each restored mission gets a new counter that is registered for
                            // AddOtherCount; its values come from KeyMissionData below, if that
                            // key exists.
                            item.dataMission = new CollectData();
                            AddCollectDataToList(item.dataMission);
                            arrCurrentMissionData[i] = item;
                        }
                    }
                }

            }


            missionData_Key = Enum_PlayerPrefsKey.KeyMissionData.ToString();
            if (PlayerPrefs.HasKey(missionData_Key))
            {
                string strData = PlayerPrefs.GetString(missionData_Key);
                arrData = strData.Split(new char[] { '*' });
                // Min keeps the loop inside both arrays when the record holds more or fewer
                // entries than there are slots.
                length = Mathf.Min(arrData.Length, arrCurrentMissionData.Length);
                for (int i = 0; i < length; i++)
                {
                    if (!arrData[i].Equals("error"))
                    {
                        item = arrCurrentMissionData[i];
                        if (item != null)
                        {
                            // Entry i goes to slot i, because SaveMissionData wrote both records
                            // in the same slot order.
                            item.ParseMissionSaveData(arrData[i]);
                        }
                    }
                }
            }

            string strIndex = null;
            // Positions are restored the same way GetMissionID_Order restores them.
            strIndex = PlayerPrefs.GetString(Enum_PlayerPrefsKey.KeyMissionID_Order.ToString());
            if (String.IsNullOrEmpty(strIndex))
            {
                this.ResetOrderMission();
            }
            else
            {
                string[] indexArr = strIndex.Split(new char[] { '|' });
                for (int i = 0; i < indexArr.Length; i++)
                {
                    index_mission_order[i] = int.Parse(indexArr[i]);
                }
            }

            return true;
        }
        return false;
    }

    /// <summary>
    /// Shows a mission as complete regardless of its counter: the IsMeetCondition result and
    /// iGoalNum aren't read, and the text is the target over itself in yellow. For ShiFangJiNeng_2
    /// the numerator is one less than the target, e.g. target 3 gives "2/3".
    /// </summary>
    public StringBuilder MissionComplete_StringBuilder(MissionCondition con)
    {
        int iGoalNum = 0;
        con.IsMeetCondition(con.dataMission, ref iGoalNum);
        StringBuilder sb = new StringBuilder();
        string strIt = string.Empty;
        string strCon = string.Empty;
        if (con.type == MissionCondition.missionType.TongGuanShiJian
            || con.type == MissionCondition.missionType.JiShaBOSS_Time)
        {
            Debug.Log("1111111111111con.iConditionNum: " + con.iConditionNum);
            strIt = ConstValue.strColor_yellow + con.iConditionNum + "/" + con.iConditionNum + "[-]";
            sb.Append(strIt);
        }
        else if (con.type == MissionCondition.missionType.ShiFangJiNeng_2)
        {
            Debug.Log("22222222222con.iConditionNum: " + con.iConditionNum);
            strIt = ConstValue.strColor_yellow + (con.iConditionNum - 1) + "/" + con.iConditionNum + "[-]";
            sb.Append(strIt);
        }
        else
        {
            Debug.Log("33333333333con.iConditionNum: " + con.iConditionNum);
            strIt = ConstValue.strColor_yellow + con.iConditionNum + "/" + con.iConditionNum + "[-]";
            sb.Append(strIt);
        }
        return sb;
    }
    /// <summary>
    /// Same output as GetMissionRiChang with showAll true.
    /// </summary>
    public string GetMissionState(MissionCondition con)
    {
        if (con == null) return "error";
        StringBuilder sb = this.ChangeColorStringBuilder(con);
        return sb.ToString();
    }
    /// <summary>
    /// Time-type missions (TongGuanShiJian, JiShaBOSS_Time) get the single yellow form when
    /// progress is at or below the target, ShiFangJiNeng_2 when strictly below it, and all other
    /// types when at or above it. Otherwise the value is red and the target yellow, joined by "/".
    /// Example: target 120 with 95 gives yellow "95/120"; with 130 it gives red "130", "/", yellow
    /// "120".
    /// </summary>
    private StringBuilder ChangeColorStringBuilder(MissionCondition con)
    {
        int iGoalNum = 0;
        con.IsMeetCondition(con.dataMission, ref iGoalNum);
        StringBuilder sb = new StringBuilder();
        string strIt = string.Empty;
        string strCon = string.Empty;
        if (con.type == MissionCondition.missionType.TongGuanShiJian
            || con.type == MissionCondition.missionType.JiShaBOSS_Time)
        {
            // Lower is better for time types, so a value equal to the target still falls within
            // it.
            if (iGoalNum <= con.iConditionNum)
            {
                strIt = ConstValue.strColor_yellow + iGoalNum + "/" + con.iConditionNum + "[-]";
                sb.Append(strIt);
            }
            else
            {
                strIt = ConstValue.strColor_red + iGoalNum + "[-]";
                strCon = ConstValue.strColor_yellow + con.iConditionNum + "[-]";
                sb.Append(strIt);
                sb.Append("/");
                sb.Append(strCon);
            }
        }
        else if (con.type == MissionCondition.missionType.ShiFangJiNeng_2)
        {
            // Strictly below: reaching the target count already falls outside the limit.
            if (iGoalNum < con.iConditionNum)
            {
                strIt = ConstValue.strColor_yellow + iGoalNum + "/" + con.iConditionNum + "[-]";
                sb.Append(strIt);
            }
            else
            {
                strIt = ConstValue.strColor_red + iGoalNum + "[-]";
                strCon = ConstValue.strColor_yellow + con.iConditionNum + "[-]";
                sb.Append(strIt);
                sb.Append("/");
                sb.Append(strCon);
            }
        }
        else
        {
            if (iGoalNum >= con.iConditionNum)
            {
                strIt = ConstValue.strColor_yellow + iGoalNum + "/" + con.iConditionNum + "[-]";
                sb.Append(strIt);
            }
            else
            {
                strIt = ConstValue.strColor_red + iGoalNum + "[-]";
                strCon = ConstValue.strColor_yellow + con.iConditionNum + "[-]";
                sb.Append(strIt);
                sb.Append("/");
                sb.Append(strCon);
            }
        }
        return sb;
    }
    #endregion

    #region 每关任务数据（需求已更改）

    /// <summary>
    /// 初始化某一关的任务数据
    /// </summary>
    public void InitStageMission_Evbelio()
    {
        // Replaces the daily slots with this stage's missions, one per order column, read from row
        // stageIndex of MISSION_RICHANG_ORDER. The old daily counters aren't unregistered here.
        // Row 0 holds "0" cells, so it can only match a mission whose ID is 0.
        iStageMissionFinishNum = 0;
        int stageIndex = Manager_BLL.instance.model.attrStageIndex;
        MissionCondition con = null;
        int missionID = 0;
        int missionNum = MISSION_RICHANG_ORDER.GetLength(1);
        arrCurrentMissionData = null;
        arrCurrentMissionData = new MissionCondition[missionNum];

        // A bad row index or an unparsable cell is logged, and the slots after the failing column
        // stay null.
        try
        {
            for (int i = 0; i < missionNum; i++)
            {
                missionID = int.Parse(MISSION_RICHANG_ORDER[stageIndex, i]);
                con = listMissionData.FirstOrDefault(node => node.iID == missionID);
                arrCurrentMissionData[i] = con;
                if (con != null)
                {
                    // Records the slot position on the condition and resets it for a new run.
                    con.iMissionIndex = i;
                    con.Reset();
                }
            }
        }
        catch (Exception ex)
        {
            Print.coutForce("MissionData:InitStarMission() " + ex.ToString(), Enum_Cout_Type.Error, Enum_Author.BJ);
        }
    }

    /// <summary>
    /// 重置某一关的任务数据
    /// </summary>
    public void ResetStageMission_Evbelio()
    {
        // Builds the stage list when none exists. Every slot is then dereferenced, so the array
        // must hold no null slots.
        if (arrCurrentMissionData == null) InitStageMission_Evbelio();
        int len = arrCurrentMissionData.Length;
        for (int i = 0; i < len; i++)
        {
            arrCurrentMissionData[i].Reset();
        }
    }
    /// <summary>
    /// 检测某一关的任务是否完成
    /// </summary>
    public void CheckMission_Evbelio()
    {
        // Unlike the daily check, this one doesn't save. A slot that meets its condition is marked
        // finished and RunAction fires; later calls skip it, so RunAction isn't repeated while
        // attrFinish stays true.
        int len = arrCurrentMissionData.Length;
        MissionCondition con = null;
        int iGoalNum = 0;
        for (int i = 0; i < len; i++)
        {
            con = arrCurrentMissionData[i];
            if (con == null)
            {
                Print.coutForce("MissionData:CheckMission_Evbelio() condition is null!~ " + i, Enum_Cout_Type.Error, Enum_Author.BJ);
                continue;
            }
            if (con.attrFinish) continue;
            if (con.dataMission != null && con.IsMeetCondition(con.dataMission, ref iGoalNum))
            {
                con.attrFinish = true;
                con.RunAction();
            }
        }
    }
    /// <summary>
    /// 返回某一关到底评了多少颗星
    /// </summary>
    /// <returns></returns>
    public int GetStageStar_Evbelio()
    {
        // The star count equals the number of finished stage missions; e.g. two of three finished
        // gives 2. Each slot is dereferenced, so the array must be fully filled.
        int len = arrCurrentMissionData.Length;
        MissionCondition con = null;
        int count = 0;
        for (int i = 0; i < len; i++)
        {
            con = arrCurrentMissionData[i];
            if (con.attrFinish)
            {
                count++;
            }
        }
        return count;

    }


    /// <summary>
    /// 获取关卡主线任务的详情
    /// </summary>
    /// <param name="missionIndex"></param>
    /// <returns></returns>
    public MissionCondition GetMission_Evbelio(int missionIndex)
    {
        // Clamped to 0..2, so -1 reads slot 0 and 5 reads slot 2; the array must therefore hold at
        // least three slots.
        missionIndex = Mathf.Clamp(missionIndex, 0, 2);
        return arrCurrentMissionData[missionIndex];
    }


    /// <summary>
    /// 获取主线任务最大完成值（分母）
    /// </summary>
    /// <param name="missionIndex"></param>
    /// <returns></returns>
    public int GetMissionMaxValue_Evbelio(int missionIndex)
    {
        MissionCondition con = GetMission_Evbelio(missionIndex);
        return con.iConditionNum;
    }
    /// <summary>
    /// 获取主线任务当前完成值（分子）
    /// </summary>
    /// <param name="missionIndex"></param>
    /// <returns></returns>
    public int GetMissionCurrentValue_Evbelio(int missionIndex)
    {
        MissionCondition con = GetMission_Evbelio(missionIndex);
        int iGoalNum = 0;
        // Uses the IsMeetCondition overload that takes no CollectData, unlike the other callers in
        // this class.
        con.IsMeetCondition(ref iGoalNum);
        return iGoalNum;
    }


    /// <summary>
    /// 获取某一关指定的主线任务详情
    /// </summary>
    /// <param name="stageIndex"></param>
    /// <param name="missionIndex"></param>
    /// <returns></returns>
    public MissionCondition GetStageMission_Evbelio(int stageIndex, int missionIndex)
    {
        // Looks up any stage's mission without touching arrCurrentMissionData; returns null when
        // no mission has that ID.
        string str = MISSION_RICHANG_ORDER[stageIndex, missionIndex];
        int missionID = int.Parse(str);
        MissionCondition con = listMissionData.FirstOrDefault(node => node.iID == missionID);
        return con;
    }
    #endregion

    #region 成就数据
    /// <summary>
    /// Builds each achievement from its row and files it under its type in tableChengJiu, so each
    /// achievement is the same object in listChengJiu and in one type list. Saved counters and
    /// states load only after every condition exists, because states are matched by ID.
    /// </summary>
    private void InitChengJiuData()
    {
        tableChengJiu = new Hashtable();
        listChengJiu = new List<MissionCondition>();
        GodBLL.instance.enum_MissionType_Load = GodBLL.Enum_MissionType_Load.成就相关;
        MissionCondition con = null;
        List<MissionCondition> list = null;
        int len = arrChengJiuData.GetLength(0);
        for (int i = 0; i < len; i++)
        {
            con = new MissionCondition(arrChengJiuData, i);
            listChengJiu.Add(con);

            MissionCondition.missionType type = con.type;
            if (tableChengJiu.ContainsKey(type))
            {
                list = tableChengJiu[type] as List<MissionCondition>;
            }
            else
            {
                list = new List<MissionCondition>();
                tableChengJiu.Add(type, list);
            }
            list.Add(con);
        }
        arrChengJiuData = null;//原数据无用了

        //读取玩家的成就数据
        LoadChengJiuData();


    }
    /// <summary>
    /// 检测成就数据
    /// </summary>
    public void CheckChengJiu(Enum_ChengJiuCheckType type)
    {
        // Each category selects one type group; EnumLength leaves group null, so nothing is
        // checked.
        MissionCondition.missionType[] group = null;
        switch (type)
        {
            case Enum_ChengJiuCheckType.PlayerControl:
                group = arrPlayerControlGroup;
                break;
            case Enum_ChengJiuCheckType.PlayerAction:
                group = arrPlayerActionGroup;
                break;
            case Enum_ChengJiuCheckType.EarnItem:
                group = arrEarnItemGroup;
                break;
            case Enum_ChengJiuCheckType.KillEnemy:
                group = arrKillEnemyGroup;
                break;
            case Enum_ChengJiuCheckType.OtherCount:
                group = arrOtherCountGroup;
                break;
        }
        if (group != null)
        {
            List<MissionCondition> list = null;
            int len = group.Length;
            int len_list = 0;
            MissionCondition.missionType name;
            MissionCondition con;
            int iGoalNum = 0;
            bool isChange = false;
            for (int i = 0; i < len; i++)
            {
                name = group[i];
                if (tableChengJiu.ContainsKey(name))
                {
                    list = tableChengJiu[name] as List<MissionCondition>;
                    len_list = list.Count;
                    for (int j = 0; j < len_list; j++)
                    {
                        con = list[j];
                        // Only unfinished achievements are tested. A met one moves to Finished and
                        // the change is saved once after the loop; Finished or claimed states are
                        // never reverted here.
                        if (con.enumChengJiuState == MissionCondition.Enum_ChengJiuState.Unfinished
                            && con.IsMeetCondition(dataChengJiu, ref iGoalNum))
                        {
                            con.enumChengJiuState = MissionCondition.Enum_ChengJiuState.Finished;
                            isChange = true;
                        }
                    }
                }
            }
            if (isChange)
            {
                this.SaveChengJiuData();
            }
        }
    }
    /// <summary>
    /// Tests every unfinished achievement against dataChengJiu rather than a single group, and
    /// saves only if something finished.
    /// </summary>
    public void CheckAllChengJiu(bool sort)
    {
        int len = listChengJiu.Count;
        MissionCondition con;
        int iGoalNum = 0;
        bool isChnage = false;
        for (int i = 0; i < len; i++)
        {
            con = listChengJiu[i];
            if (con.enumChengJiuState == MissionCondition.Enum_ChengJiuState.Unfinished
                            && con.IsMeetCondition(dataChengJiu, ref iGoalNum))
            {
                con.enumChengJiuState = MissionCondition.Enum_ChengJiuState.Finished;
                isChnage = true;
            }
        }
        if (sort)
        {
            // Rebuilds the list ordered by the numeric state value; OrderBy is stable, so
            // achievements with equal state keep their relative order.
            var list = listChengJiu.OrderBy(node => node.enumChengJiuState);
            listChengJiu = list.ToList();
        }
        if (isChnage)
        {
            this.SaveChengJiuData();
        }
    }
    /// <summary>
    /// 设置奖励已经领取
    /// </summary>
    /// <param name="con"></param>
    /// <returns></returns>
    public bool LingQuChengJiu(MissionCondition con)
    {
        // Sets the claimed state, grants iAwardZuanShi of Enum_ItemID.xiaozuanshi through
        // publicData, and adds iPoint to attrChengJiu. Nothing is written to PlayerPrefs here; the
        // claimed state persists only once SaveChengJiuData or SaveAll runs.
        if (con == null) return false;
        con.enumChengJiuState = MissionCondition.Enum_ChengJiuState.YiLingQu;

        int iGetNum = 0;
        GodBLL.publicData.Change_Num_ZuanShi(Enum_ItemID.xiaozuanshi, con.iAwardZuanShi, true, ref iGetNum);

        GodBLL.publicData.attrChengJiu += con.iPoint;

        return true;

    }
    /// <summary>
    /// 存储成就数据
    /// </summary>
    public void SaveChengJiuData()
    {
        // Writes two records: the shared counters as GetAllSaveData returns them, and the states
        // as "id|state" pairs joined by '*', e.g. "11001|1*11002|0", with each state cast to int.
        string saveKey = Enum_PlayerPrefsKey.KeyChengJiuData.ToString();
        string strSaveData = dataChengJiu.GetAllSaveData();
        PlayerPrefs.SetString(saveKey, strSaveData);

        int len = listChengJiu.Count;
        MissionCondition con = null;
        StringBuilder sb = new StringBuilder();
        saveKey = Enum_PlayerPrefsKey.KeyChengJiuState.ToString();


        // Sorted by ID so the saved record doesn't depend on the display sort that
        // CheckAllChengJiu may apply.
        var listSave = listChengJiu.OrderBy(node => node.iID);
        List<MissionCondition> saveList = listSave.ToList();
        for (int i = 0; i < len; i++)
        {
            con = saveList[i];
            if (con != null)
            {
                sb.Append(con.iID);
                sb.Append('|');
                sb.Append((int)con.enumChengJiuState);
                if (i + 1 < len) sb.Append('*');
            }
        }
        PlayerPrefs.SetString(saveKey, sb.ToString());
        PlayerPrefs.Save();
    }
    /// <summary>
    /// 读取成就数据
    /// </summary>
    private void LoadChengJiuData()
    {
        // Counters load first into dataChengJiu. Then each "id|state" pair sets the matching
        // achievement's state by casting the number to Enum_ChengJiuState. Pairs without '|' and
        // IDs with no matching achievement are skipped, and achievements absent from the record
        // keep their built state.
        string saveKey = Enum_PlayerPrefsKey.KeyChengJiuData.ToString();
        string saveStr = null;
        if (PlayerPrefs.HasKey(saveKey))
        {
            saveStr = PlayerPrefs.GetString(saveKey);
            dataChengJiu.ParseSaveData(saveStr);
        }
        saveKey = Enum_PlayerPrefsKey.KeyChengJiuState.ToString();
        if (PlayerPrefs.HasKey(saveKey))
        {
            saveStr = PlayerPrefs.GetString(saveKey);
            if (!string.IsNullOrEmpty(saveStr))
            {
                var listSave = listChengJiu.OrderBy(node => node.iID);
                List<MissionCondition> listData = listSave.ToList();


                string[] oneStr = saveStr.Split(new char[] { '*' });
                string[] twoStr = null;
                MissionCondition con = null;
                int len = oneStr.Length;
                int id = 0;
                int num = 0;
                for (int i = 0; i < len; i++)
                {
                    twoStr = oneStr[i].Split(new char[] { '|' });
                    if (twoStr.Length > 1)
                    {
                        id = int.Parse(twoStr[0]);
                        num = int.Parse(twoStr[1]);
                        con = listData.FirstOrDefault(node => node.iID == id);
                        if (con != null)
                        {
                            con.enumChengJiuState = (MissionCondition.Enum_ChengJiuState)num;
                        }
                    }
                }
            }
        }
    }

    public string GetChengJiuState(MissionCondition con)
    {
        if (con == null) return "error";

        int iGoalNum = 0;
        con.IsMeetCondition(this.dataChengJiu, ref iGoalNum);
        StringBuilder sbNumLabel = new StringBuilder();
        // Negative progress is shown as 0.
        if (iGoalNum < 0) iGoalNum = 0;
        // For ranking achievements, lower is better. A rank at or below the target shows green, a
        // worse rank shows red, and ranks of 100000 or more show as "10W+". Example: target 10
        // with rank 7 gives green "7" then "/10"; rank 250000 gives red "10W+" then "/10".
        if (con.type == MissionCondition.missionType.PaiHangBang_MingCi)
        {
            if (iGoalNum <= con.iConditionNum)
            {
                sbNumLabel.Append(ConstValue.strColor_green + iGoalNum + "[-]");
            }
            else
            {
                if (iGoalNum >= 100000)
                {
                    sbNumLabel.Append(ConstValue.strColor_red + "10W+[-]");
                }
                else
                {
                    sbNumLabel.Append(ConstValue.strColor_red + iGoalNum + "[-]");
                }
            }
        }
        else
        {
            // Other achievements show green at or above the target, using a literal [00ff00] tag
            // instead of ConstValue.strColor_green.
            if (iGoalNum >= con.iConditionNum)
            {
                sbNumLabel.Append("[00ff00]" + iGoalNum + "[-]");
            }
            else
            {
                sbNumLabel.Append(ConstValue.strColor_red + iGoalNum + "[-]");
            }
        }





        // The target is appended uncolored after the slash.
        sbNumLabel.Append("/");
        sbNumLabel.Append(con.iConditionNum);

        return sbNumLabel.ToString();
    }
    public ushort GetChengJiuPoint(MissionCondition con)
    {
        if (con == null) return 0;
        return con.iPoint;
    }
    #endregion

    #region 评星数据接口
    /// <summary>
    /// 初始化每关的评星数据
    /// </summary>
    private void InitStageStar()
    {
        // Each STAR_TEXT row becomes one condition. STAR_TEXT is set to null afterwards, so this
        // can run only once per instance.
        listStageStar = new List<MissionCondition>();
        MissionCondition con = null;
        int len = STAR_TEXT.GetLength(0);
        for (int i = 0; i < len; i++)
        {
            con = new MissionCondition(STAR_TEXT, i);
            listStageStar.Add(con);
        }
        this.STAR_TEXT = null;//原数据无用了
    }

    /// <summary>
    /// 设置新的关卡评星并返回星数
    /// </summary>
    /// <returns></returns>
    public int GetStarNum(bool saveStar)
    {
        // The stage index here is ConstValue.iStageIndex - 1, while InitStar uses iStageIndex
        // unchanged. So stage 3 rates with STAGE_STAR row 3 but records stars in arrStageStar row
        // 2; both indices are clamped to STAGE_STAR's rows. The return value counts stars met now:
        // e.g. two met, one of them already earned, returns 2 and flags one new star.
        int num = 0;
        // arrNewStars is cleared on each call, but this method only ever sets arrTempStageStar
        // entries to true and never clears them.
        ConstValue.arrNewStars[0] = ConstValue.arrNewStars[1] = ConstValue.arrNewStars[2] = false;
        int stageIndex = ConstValue.iStageIndex - 1;
        stageIndex = Mathf.Clamp(stageIndex, 0, STAGE_STAR.GetLength(0) - 1);
        int len = arrStageStarCondition.Length;
        MissionCondition con = null;
        int iGoalNum = 0;
        for (int i = 0; i < len; i++)
        {
            con = arrStageStarCondition[i];
            if (con != null && con.IsMeetCondition(dataStageStar, ref iGoalNum))
            {
                ConstValue.arrTempStageStar[i] = true;
                if (ConstValue.arrStageStar[stageIndex, i] == false)
                {
                    // A star already recorded stays recorded; only a first success sets the
                    // new-star flag.
                    ConstValue.arrStageStar[stageIndex, i] = true;
                    ConstValue.arrNewStars[i] = true;
                }
                num++;
            }
        }

        return num;
    }
    /// <summary>
    /// 初始化获取某关数据
    /// </summary>
    public void InitStar()
    {
        // Clears the star counters, then fills three slots from row iStageIndex of STAGE_STAR.
        // Example: stage 3 picks 15002, 10002 and 95004, and an index above 20 clamps to row 20,
        // giving 95014, 95012 and 17007. An ID missing from listStageStar leaves its slot null.
        dataStageStar.ResetAll();
        int num = STAGE_STAR.GetLength(1);
        int missionID = 0;
        int stageIndex = ConstValue.iStageIndex;
        stageIndex = Mathf.Clamp(stageIndex, 0, STAGE_STAR.GetLength(0) - 1);
        MissionCondition con = null;
        arrStageStarCondition = null;
        arrStageStarCondition = new MissionCondition[num];
        for (int i = 0; i < num; i++)
        {
            missionID = STAGE_STAR[stageIndex, i];
            con = listStageStar.FirstOrDefault(obj => obj.iID == missionID);
            if (con != null)
            {
                arrStageStarCondition[i] = con;
            }
        }
        // Set true here and never cleared anywhere in this class.
        isAddStar = true;
    }
    /// <summary>
    /// 获得当前玩家完成度
    /// </summary>
    /// <param name="index">第几颗星</param>
    /// <returns></returns>
    public string GetStageStarState(int index)
    {
        // A bad index, an empty slot or a missing counter set gives "error"; otherwise the result
        // is uncolored "progress/target", e.g. "12/20".
        if (index < 0 || index >= arrStageStarCondition.Length || arrStageStarCondition[index] == null || dataStageStar == null) return "error";
        int iGoalNum = 0;
        arrStageStarCondition[index].IsMeetCondition(dataStageStar, ref iGoalNum);
        StringBuilder sb = new StringBuilder();
        sb.Append(iGoalNum);
        sb.Append("/");
        sb.Append(arrStageStarCondition[index].iConditionNum);
        return sb.ToString();
    }
    /// <summary>
    /// With showAll false, full-HP, lose-one-HP and boss stars return an empty string; unlike
    /// GetMissionRiChang, TongGuanShiJian is still shown here.
    /// </summary>
    public string GetStageStarState(MissionCondition con, bool showAll)
    {
        if (con == null) return "error";
        if (!showAll)
        {
            switch (con.type)
            {
                case MissionCondition.missionType.ManXueTongGuan:
                case MissionCondition.missionType.SunXueYiDi:
                case MissionCondition.missionType.JiShaBOSS:
                case MissionCondition.missionType.JiShaBOSS_Time:
                    return string.Empty;
                default:
                    break;
            }
        }
        int iGoalNum = 0;
        // Tags the counter set with this condition's ID before the check; the tag stays set after
        // the call returns.
        dataStageStar.ID_Star = con.iID;
        con.IsMeetCondition(dataStageStar, ref iGoalNum);

        StringBuilder sb = new StringBuilder();
        string numStr = null;
        string maxStr = null;
        // Same rules as ChangeColorStringBuilder, except that a value within the limit also needs
        // ConstValue.isWinOrFail to be true for the single yellow form; when it is false, the
        // output is red progress over a yellow target. Example: time target 180 with 150 and
        // isWinOrFail false gives red "150", "/", yellow "180".
        if (con.type == MissionCondition.missionType.TongGuanShiJian
            || con.type == MissionCondition.missionType.JiShaBOSS_Time)
        {
            if (iGoalNum <= con.iConditionNum)
            {
                if (ConstValue.isWinOrFail)
                {
                    numStr = ConstValue.strColor_yellow + iGoalNum + "/" + con.iConditionNum + "[-]";
                    sb.Append(numStr);
                }
                else
                {
                    numStr = ConstValue.strColor_red + iGoalNum + "[-]";
                    maxStr = ConstValue.strColor_yellow + con.iConditionNum + "[-]";
                    sb.Append(numStr);
                    sb.Append("/");
                    sb.Append(maxStr);
                }
            }
            else
            {
                numStr = ConstValue.strColor_red + iGoalNum + "[-]";
                maxStr = ConstValue.strColor_yellow + con.iConditionNum + "[-]";
                sb.Append(numStr);
                sb.Append("/");
                sb.Append(maxStr);
            }
        }
        else if (con.type == MissionCondition.missionType.ShiFangJiNeng_2)
        {
            if (iGoalNum < con.iConditionNum)
            {
                if (ConstValue.isWinOrFail)
                {
                    numStr = ConstValue.strColor_yellow + iGoalNum + "/" + con.iConditionNum + "[-]";
                    sb.Append(numStr);
                }
                else
                {
                    numStr = ConstValue.strColor_red + iGoalNum + "[-]";
                    maxStr = ConstValue.strColor_yellow + con.iConditionNum + "[-]";
                    sb.Append(numStr);
                    sb.Append("/");
                    sb.Append(maxStr);
                }

            }
            else
            {
                numStr = ConstValue.strColor_red + iGoalNum + "[-]";
                maxStr = ConstValue.strColor_yellow + con.iConditionNum + "[-]";
                sb.Append(numStr);
                sb.Append("/");
                sb.Append(maxStr);
            }
        }
        else
        {
            if (iGoalNum >= con.iConditionNum)
            {
                numStr = ConstValue.strColor_yellow + iGoalNum + "/" + con.iConditionNum + "[-]";
                sb.Append(numStr);
            }
            else
            {
                numStr = ConstValue.strColor_red + iGoalNum + "[-]";
                maxStr = ConstValue.strColor_yellow + con.iConditionNum + "[-]";
                sb.Append(numStr);
                sb.Append("/");
                sb.Append(maxStr);
            }
        }
        return sb.ToString();
    }
    #endregion


    #region 其他

    /// <summary>
    /// Passes the delta to every registered counter: the achievement counter, the star counter and
    /// each registered daily mission counter. The checks then run through GodBLL.missionData rather
    /// than this object. Because the OtherCount achievement group is empty, only CheckMission can
    /// change state here.
    /// </summary>
    public void AddOtherCount(CollectData.Enum_CountType type, int delta)
    {
        int len = this.listUpdate.Count;
        for (int i = 0; i < len; i++)
        {
            listUpdate[i].AddOtherCount(type, delta);
        }
        GodBLL.missionData.CheckChengJiu(MissionData.Enum_ChengJiuCheckType.OtherCount);
        GodBLL.missionData.CheckMission();
    }

    /// <summary>
    /// 存储所有数据
    /// </summary>
    public void SaveAll()
    {
        // Writes daily mission IDs, flags and progress, then achievement counters and states; star
        // data isn't written here.
        this.SaveMissionData(true);
        this.SaveChengJiuData();
    }
    #endregion

}
