/// <summary>
/// Declares the game's named integer constants as plain enums with no methods, each value written
/// out explicitly. Most enums number their members from zero without gaps, so default(T) is the
/// first member; a few instead put None at -1, start at 1 or skip values. Several end with a Length
/// member whose value is one past the highest ordinary member. Some declare aliases that share
/// another member's value, and two of the enums in the AnimationOrTween namespace use -1, 0 and 1
/// as signed directions.
/// </summary>
public enum Enum_CommonProperty {
    eCommon_FreeRevive = 0,
    eCommon_BaseSpeed = 1,
    eCommon_ScoreBonus = 2,
    eCommon_GoldBonus = 3,
    eCommon_SomeBuffTimeAdd = 4,
    eCommon_SkillCD = 5,
    eCommon_ClockTime = 6,
    /// <summary>
    /// Length is one past the last property (0 to 6), so it counts the seven properties; a property
    /// added before it needs the value 7 and Length moved to 8, or the two would share a value.
    /// </summary>
    Length = 7,
}
public enum Enum_CountChangeType {
    PlayerAction = 0,
    EatItemNum = 1,
    KillEnemy = 2,
    PlayerDead = 3,
    PlayerRevive = 4,
    PlayerSkill = 5,
    ItemTrigger = 6,
}
/// <summary>
/// Unknown holds 0, so default(Enum_DeadReason) and any unassigned field of this type read as
/// Unknown rather than as a real cause.
/// </summary>
public enum Enum_DeadReason {
    Unknown = 0,
    TimeOut = 1,
    FallIntoWater = 2,
    ColliderItem = 3,
}
/// <summary>
/// Up, Down, Left and Right hold 0 to 3, the same values SwipeDir gives its first four members, and
/// Length (4) counts them.
/// </summary>
public enum Enum_Direction {
    Up = 0,
    Down = 1,
    Left = 2,
    Right = 3,
    Length = 4,
}
/// <summary>
/// This enum, Enum_DuMoJiang3AnimatorState, Enum_DuMoJiangAnimatorState and the three Zhutian
/// animator enums declare the same ten names with the same values, so an int holding one of these
/// states maps to the same name in any of the six.
/// </summary>
public enum Enum_DuMoJiang2AnimatorState {
    idle = 0,
    skill_1 = 1,
    bossShow = 2,
    /// <summary>
    /// The number in a skill name is not its value: bossShow takes 2, so skill_2 is 3 and skill_3
    /// is 5, and dead (8) sits between skill_5 and skill_6.
    /// </summary>
    skill_2 = 3,
    attacked = 4,
    skill_3 = 5,
    skill_4 = 6,
    skill_5 = 7,
    dead = 8,
    skill_6 = 9,
}
public enum Enum_DuMoJiang3AnimatorState {
    idle = 0,
    skill_1 = 1,
    bossShow = 2,
    skill_2 = 3,
    attacked = 4,
    skill_3 = 5,
    skill_4 = 6,
    skill_5 = 7,
    dead = 8,
    skill_6 = 9,
}
public enum Enum_DuMoJiangAnimatorState {
    idle = 0,
    skill_1 = 1,
    bossShow = 2,
    skill_2 = 3,
    attacked = 4,
    skill_3 = 5,
    skill_4 = 6,
    skill_5 = 7,
    dead = 8,
    skill_6 = 9,
}
/// <summary>
/// Values run from 0 to 32 without gaps, 33 members in all, with no Length member to count them.
/// </summary>
public enum Enum_Effect_DanMu_UI {
    Eff_DanMu_sjcg = 0,
    Eff_UI_anniu = 1,
    Eff_UI_GameBegining = 2,
    Eff_UI_libao = 3,
    Eff_DanMu_jinbi = 4,
    Eff_DanMu_nengliang = 5,
    Eff_DanMu_xifu = 6,
    Eff_DanMu_hudun = 7,
    Eff_DanMu_Center_Fenlixiangqian = 8,
    Eff_DanMu_Center_XuLiwancheng = 9,
    Eff_DanMu_Center_UpdateSuccessful = 10,
    Eff_DanMu_Center_SuDuTiSheng = 11,
    Eff_DanMu_Center_XunLianChengGong = 12,
    Eff_DanMu_Center_XunLianShiBai = 13,
    Eff_DanMu_cgcg = 14,
    Eff_UI_xingxing = 15,
    Eff_DanMu_Center_SceneEnd = 16,
    Eff_UI_PublicBiankuang = 17,
    Eff_UI_jiangbei = 18,
    Eff_UI_wujin = 19,
    Eff_UI_FirstRevive = 20,
    Eff_UI_XunBao = 21,
    Eff_DanMu_Jieli_1 = 22,
    Eff_DanMu_Jieli_2 = 23,
    Eff_DanMu_Jieli = 24,
    Eff_UI_Unlocksuccess = 25,
    Eff_DanMu_Center_xingyunshouhu = 26,
    Eff_DanMu_Center_zuanshi_1 = 27,
    Eff_DanMu_Center_zuanshi_5 = 28,
    Eff_DanMu_Center_jiansu = 29,
    Eff_DanMu_Timelitle = 30,
    Eff_DanMu_TimesOut = 31,
    Eff_DanMu_Center_JiYiXunLian = 32,
}
public enum Enum_EnemyAnimatorState {
    idle = 0,
    lieDown = 1,
    flyOut = 2,
    jumpOut = 3,
    shootArraw = 4,
    meleeAttack = 5,
}
/// <summary>
/// MainMenu holds 0 and is the default; the two pause states (3 and 4) are separate values from
/// Game_Running (5), so a test for Game_Running is false during either pause.
/// </summary>
public enum Enum_GameState {
    MainMenu = 0,
    SelectStage = 1,
    SelectHero = 2,
    Game_UI_Pause = 3,
    Game_Action_Pause = 4,
    Game_Running = 5,
    BigLoading = 6,
    Account = 7,
}
/// <summary>
/// RightMoving rather than NoMove holds 0, so default(Enum_HorizonMoveState), and the eMoveState
/// field of a new HorizonMoveData, reads as RightMoving until assigned.
/// </summary>
public enum Enum_HorizonMoveState {
    RightMoving = 0,
    NoMove = 1,
    LeftMoving = 2,
}
/// <summary>
/// The fifteen members hold 0 to 14 in order with no gaps, so each value can serve as a zero-based
/// position.
/// </summary>
public enum Enum_IndexWeaponData {
    Index_Id = 0,
    Index_Name = 1,
    Index_Level = 2,
    Index_Icon = 3,
    Index_SkillName = 4,
    Index_Describe = 5,
    Index_Effect = 6,
    Index_Hp = 7,
    Index_Angery = 8,
    Index_Act = 9,
    Index_Def = 10,
    Index_Speed = 11,
    Index_ActLength = 12,
    Index_JinBi = 13,
    Index_GouYu = 14,
}
public enum Enum_LegOnlyLayerState {
    idle = 0,
    jump = 1,
    left = 2,
    right = 3,
    None = 4,
    /// <summary>
    /// Normal is an alias sharing idle's value 0, so Enum.GetNames lists both, while ToString on 0
    /// may give either name.
    /// </summary>
    Normal = idle,
}
public enum Enum_NormalCameraState {
    normal = 0,
    speedup = 1,
    fallInWater = 2,
    CCShow_firstStep = 3,
    CCShow_secondStep = 4,
    processQTE_NCS = 5,
    ItemJump_NCS = 6,
    gestureNormal = 7,
    Enter_SuiDao = 8,
    /// <summary>
    /// Length (9) is one past the last state, Enter_SuiDao at 8.
    /// </summary>
    Length = 9,
}
public enum Enum_PauseTypeForShow {
    PlayerShow = 0,
    BossShow = 1,
}
/// <summary>
/// Success holds 0, so an Enum_PayResult that was never assigned reads as Success, not as Lose or
/// Cancel.
/// </summary>
public enum Enum_PayResult {
    Success = 0,
    Lose = 1,
    Cancel = 2,
}
public enum Enum_PlayerAction {
    Jump = 0,
    Slide = 1,
    MoveLeft = 2,
    MoveRight = 3,
    /// <summary>
    /// Length (4) counts the four actions, Jump at 0 through MoveRight at 3.
    /// </summary>
    Length = 4,
}
/// <summary>
/// sprint, idle and jump take 0, 1 and 5 here as in Enum_PlayerAnimatorState and
/// Enum_PlayerMoveState; the names at 2 to 4 differ between the three, and None has a different
/// value in each (6, 32 and 7).
/// </summary>
public enum Enum_PlayerAnimationName {
    sprint = 0,
    idle = 1,
    strafeLeft = 2,
    strafeRight = 3,
    crouchRun = 4,
    jump = 5,
    None = 6,
}
public enum Enum_PlayerAnimatorState {
    sprint = 0,
    idle = 1,
    crouchLeft = 2,
    crouchRight = 3,
    crouchWalk = 4,
    jump = 5,
    jumpDown = 6,
    attackBegin = 7,
    attack2 = 8,
    attack3 = 9,
    attack4 = 10,
    attackEnd = 11,
    crouchJumping = 12,
    crouchAttacking = 13,
    dead = 14,
    skillShow = 15,
    heroShow = 16,
    sprint_qing = 17,
    attack_Huanjing = 18,
    idle_qing = 19,
    deadCircle = 20,
    CCShow = 21,
    sprint_speedup = 22,
    ReadyToJieLi = 23,
    JieLi = 24,
    SGShow = 25,
    VictoryShow = 26,
    fail = 27,
    failCircle = 28,
    sprint_ShengDong = 29,
    KaiJu_DaiJi2ZhanShi = 30,
    Idle2Win = 31,
    /// <summary>
    /// None is the highest value, 32, not 0, so default(Enum_PlayerAnimatorState) is sprint.
    /// </summary>
    None = 32,
}
public enum Enum_PlayerCameraState {
    normal = 0,
    RunAfter = 1,
    Larger = 2,
    Stay = 3,
}
/// <summary>
/// The three roads are in left-to-right value order with Middle at 1, and the default 0 is Left
/// rather than Middle.
/// </summary>
public enum Enum_PlayerCurrentRoad {
    Left = 0,
    Middle = 1,
    Right = 2,
}
public enum Enum_PlayerInputTranslateType {
    Normal = 0,
    AllReverse = 1,
    AllRandom = 2,
}
public enum Enum_PlayerMoveState {
    sprint = 0,
    idle = 1,
    left = 2,
    right = 3,
    crouch = 4,
    jump = 5,
    jumpDown = 6,
    None = 7,
}
/// <summary>
/// Values run from 0 to 129 in order with no gaps; since each is written out, inserting a key
/// anywhere but the end means renumbering every key after it, or two keys will share a value.
/// </summary>
public enum Enum_PlayerPrefsKey {
    keyStage = 0,
    keyStageMax = 1,
    TeachOfBossFight = 2,
    keyArrStageState = 3,
    keyStarSave = 4,
    KeyMissionID = 5,
    KeyMissionData = 6,
    KeyQuality = 7,
    KeyVersion = 8,
    KeyFinishTeach = 9,
    KeyFinishBrainTeach = 10,
    KeyChengJiuData = 11,
    KeyChengJiuState = 12,
    KeyMoneyNum = 13,
    KeyGouYuNum = 14,
    KeyItemNum = 15,
    KeyPublicDataKeyIndex = 16,
    KeyAccountLevel = 17,
    KeyAccountExp = 18,
    KeyChengJiuNum = 19,
    KeyReviveToday = 20,
    KeyWeaponLevel = 21,
    KeySavedLogin = 22,
    KeyCamailLevel = 23,
    KeyShoesLevel = 24,
    KeyHeroLevel = 25,
    KeyStoryIndex = 26,
    KeyStoryMaxStageIndex = 27,
    KeyMissionID_Order = 28,
    KeyUseHero = 29,
    KeyUseForm = 30,
    KeyLoginDays = 31,
    KeyRoleDataKeyIndex = 32,
    KeyAccountFirst = 33,
    KeyAccountFirst_2 = 34,
    KeyAccountFirst_3 = 35,
    KeyGameFailFirst = 36,
    KeySelectStageFirst = 37,
    Key360OrderID = 38,
    KeyPaihangbang_Self = 39,
    /// <summary>
    /// KeyPaihangbang_1 through KeyPaihangbang_18 hold 40 to 57, so KeyPaihangbang_1 plus n - 1
    /// gives KeyPaihangbang_n; for n = 18 that is 40 + 17 = 57.
    /// </summary>
    KeyPaihangbang_1 = 40,
    KeyPaihangbang_2 = 41,
    KeyPaihangbang_3 = 42,
    KeyPaihangbang_4 = 43,
    KeyPaihangbang_5 = 44,
    KeyPaihangbang_6 = 45,
    KeyPaihangbang_7 = 46,
    KeyPaihangbang_8 = 47,
    KeyPaihangbang_9 = 48,
    KeyPaihangbang_10 = 49,
    KeyPaihangbang_11 = 50,
    KeyPaihangbang_12 = 51,
    KeyPaihangbang_13 = 52,
    KeyPaihangbang_14 = 53,
    KeyPaihangbang_15 = 54,
    KeyPaihangbang_16 = 55,
    KeyPaihangbang_17 = 56,
    KeyPaihangbang_18 = 57,
    KeyTotolPayRMB = 58,
    KeyLoginDaysTotal = 59,
    KeyEndlessHighScore = 60,
    KeyEndlessState = 61,
    KeyXunbaoState = 62,
    KeyPlayerName = 63,
    KeyLiBaoTiYan = 64,
    KeyPaiHangSendSuccess = 65,
    keyPerscentInTotal = 66,
    KeyStageStarSave = 67,
    KeyStagePingJiSave = 68,
    KeyFirstPassStageJiangLi = 69,
    KeyOtherMissionStage = 70,
    KeySelectRoleFirst = 71,
    KeyUserID = 72,
    KeyNetErrorType = 73,
    KeyFinishSkillTeach = 74,
    KeyTeachOpenFenSi = 75,
    KeyMiniTeachChongkeView = 76,
    KeyTeachUpgradeFensi = 77,
    KeyTeachUpgradeProperty = 78,
    KeyTeachEndlessInGame = 79,
    KeyTeachHuaDongJinBi = 80,
    KeyTeachAfterJieli = 81,
    KeyTeachBrain = 82,
    KeyTeachStage2nd = 83,
    KeyTeachEnterGameForStage2 = 84,
    KeyTeachBrainFail_Reverse = 85,
    KeyStageRevive = 86,
    KeyTeachQTE = 87,
    KeyFirstRevive = 88,
    KeyConfigNet = 89,
    KeyFirstBuyIos = 90,
    Key_XunBao_Model_Times = 91,
    KeyTeach_RENWU = 92,
    KeyPaiHangBangTimes = 93,
    XunBao_ = 94,
    XunBao_Time_CD_ = 95,
    XunBao_Times_ = 96,
    Key_Activity_WordID = 97,
    Key_Activity_Word_ = 98,
    Key_PayChannel_CMCC = 99,
    Key_PayChannel_CUCC = 100,
    Key_PayChannel_CTCC = 101,
    KeyTeach_JinRuYouXi = 102,
    KeyTeach_Xingyun = 103,
    KeyTeach_BuyRole1000 = 104,
    KeyTeach_OpenGesture = 105,
    KeyTeach_Gesture_ShiJian = 106,
    KeyTeach_GestureFirst = 107,
    KeyTeach_Gesture_QiQiu = 108,
    /// <summary>
    /// KeyCommonLevel_0 to KeyCommonLevel_6 hold 109 to 115, seven keys, the same count as the
    /// Enum_CommonProperty members below its Length; KeyCommonLevel_0 + 5 is 114, which is
    /// KeyCommonLevel_5.
    /// </summary>
    KeyCommonLevel_0 = 109,
    KeyCommonLevel_1 = 110,
    KeyCommonLevel_2 = 111,
    KeyCommonLevel_3 = 112,
    KeyCommonLevel_4 = 113,
    KeyCommonLevel_5 = 114,
    KeyCommonLevel_6 = 115,
    KeyStageUnlock_ = 116,
    KeyGuideChongke = 117,
    KeyPaihangbang_SelfTotal = 118,
    KeyRan_GameEndlessStart = 119,
    KeySavedLogin_Overed_7 = 120,
    KeySavedLoginDayAdd = 121,
    Key_WuJin_Model_Times = 122,
    Key_PerDay_Mission_Time = 123,
    Key_PerDay_Sign_DaoJu = 124,
    Key_PerDay_Sign_Time = 125,
    Key_StarOpen_ = 126,
    Key_Buy_XinShouTeHui = 127,
    Key_Earn_TeachLiBao = 128,
    Key_Save_Day_EnterEndless = 129,
}
/// <summary>
/// Five members, 0 to 4, with no Length member.
/// </summary>
public enum Enum_PlayerPrefs_KeyEachHero {
    KeyLevel_HuoYanShen = 0,
    KeyLevel_GuangHuiShen = 1,
    KeyLevel_TuoShen = 2,
    KeyLevel_ShuiShen = 3,
    KeyLevel_TianShen = 4,
}
public enum Enum_PlayerReviveType {
    Primeval = 0,
    ChangeRevive = 1,
    NoumenonRevive = 2,
}
public enum Enum_PlayerSpeedState {
    normal = 0,
    nomove = 1,
    speedUp = 2,
    huanjing = 3,
    powerUp = 4,
    speedDowning = 5,
    speedItemJump = 6,
    processQTE = 7,
    speedLow = 8,
    lowSpeed_InMud = 9,
}
public enum Enum_PlayerStateChange {
    changeImmediately = 0,
    saveForwhile_moveEnd = 1,
    saveForwhile_attackEnd = 2,
    forbidden = 3,
    moveWithNoAction = 4,
    actionOnlyLeg = 5,
}
public enum Enum_PlayerWuDiState {
    None = 0,
    Start = 1,
    End = 2,
}
/// <summary>
/// Sixteen pools, numbered 0 to 15 without gaps.
/// </summary>
public enum Enum_PoolName {
    God = 0,
    Game = 1,
    Item = 2,
    Road = 3,
    UI = 4,
    Achieve = 5,
    Effect = 6,
    Event = 7,
    Sound = 8,
    Teach = 9,
    SelectStage = 10,
    SelectHero = 11,
    CameraPath = 12,
    SoundRoleTalk = 13,
    UI_2 = 14,
    UI_3 = 15,
}
/// <summary>
/// Values run from 0 to 117 without gaps; as in the other long enums, each value is explicit, so a
/// new member fits at the end with the next number.
/// </summary>
public enum Enum_PrefabName {
    BigLoadingRoot = 0,
    GameMainRoot = 1,
    GamePauseUiRoot = 2,
    MainMenuRoot_33 = 3,
    SelectStageRoot = 4,
    WeaponRoot = 5,
    ShowViewRoot = 6,
    GameFailUiRoot = 7,
    GameAccountUiRoot = 8,
    SettingUiRoot = 9,
    ChengJiuUiRoot = 10,
    ChouJiangRoot = 11,
    DaoJuUiRoot = 12,
    HuoDongUiRoot = 13,
    DaoJuUiRoot_LiBao = 14,
    SelectRoleUiRoot = 15,
    PaiHangUiRoot = 16,
    SelectHeroRoot = 17,
    OneDayUiRoot = 18,
    SelectHeroRootNew = 19,
    GameMissionRoot = 20,
    ReviveSelectHeroRoot = 21,
    StoryRoot = 22,
    GameFailUiRoot_Endless = 23,
    GameStartPauseUiRoot = 24,
    DaoJuUiRoot_GameStart = 25,
    WeaponRoot_New = 26,
    DaoJuUiRoot_new = 27,
    TeachRoot = 28,
    MissionView_New = 29,
    EndLess_GameStart = 30,
    GamePauseUiRoot_Endless = 31,
    GameAccountUiRoot_Endless = 32,
    EndlessMessageBox = 33,
    WeaponRoot_New_2 = 34,
    DaoJuUiRoot_new_2 = 35,
    LiBaoUiRoot_new_2 = 36,
    UI_Button_Group = 37,
    PopupLabelRoot = 38,
    AccountBackRoot = 39,
    PayPause = 40,
    IosInnerShop = 41,
    IosShop_New = 42,
    SelectRoleRoot_33 = 43,
    ChengJiuUiRoot_33 = 44,
    DaoJuUiRoot_33 = 45,
    V2_OneDayUiRoot_33 = 46,
    MissionView_33 = 47,
    SelectStageRoot_33 = 48,
    NSNS109_SelectStageRoot = 49,
    HuaZhuangJianRoot_33 = 50,
    GameFailUiRoot_Endless_33 = 51,
    DaoJuUiRoot_LiBao_33 = 52,
    AccountBackRoot_33 = 53,
    GameAccountUiRoot_Endless_33 = 54,
    GameFailUiRoot_33 = 55,
    GameAccountUiRoot_33 = 56,
    QTE_View = 57,
    FirstRevive = 58,
    MoveLabel_prefab = 59,
    HuaDongJinBi = 60,
    DaoJuUiRoot_33_LieBiao = 61,
    LiBaoViewUiRoot_33 = 62,
    Unlock_Laodaye = 63,
    Unlock_Laodaniang = 64,
    Unlock_Dama = 65,
    Unlock_Lgn = 66,
    StartLoadingRoot = 67,
    LevelUp_ViewUiRoot_33 = 68,
    BaoXiangModel = 69,
    V2_ActiveModel = 70,
    GestureView = 71,
    ShaderChange = 72,
    DaoJu_ShangCheng_Game = 73,
    ShangCheng_Small_UIRoot = 74,
    ShangCheng_Big_UIRoot = 75,
    GameAccountUiRoot_33_Sign = 76,
    GameFailUiRoot_Sign = 77,
    Good_FiveStars = 78,
    V2_UIRoot_BeiJing_1 = 79,
    V2_UIRoot_JieSuan_PuTong = 80,
    V2_UIRoot_JieSuan_DaTi = 81,
    V2_UIRoot_JieSuan_XunBao = 82,
    V2_UIRoot_JieSuan_HuanLe = 83,
    V2_UIRoot_JieSuan_ShouShi = 84,
    V2_UIRoot_JieSuan_ShouShi_Win = 85,
    V2_UIRoot_JieSuan_WuJin = 86,
    V2_UIRoot_JieSuan_JiaoXue = 87,
    V2_UIRoot_JieSuan_DaoJiShi = 88,
    V2_UIRoot_BeiJing_2 = 89,
    V2_UIRoot_BeiJing_3 = 90,
    V2_UIRoot_BeiJing_4 = 91,
    V2_UIRoot_BeiJing_5 = 92,
    V2_UIRoot_MissionView = 93,
    V2_UIRoot_MainMenuView = 94,
    V2_UIRoot_ChongKeView = 95,
    V2_UIRoot_ShuXingView = 96,
    V2_UIRoot_Shop_View = 97,
    V2_UIRoot_PaiHangBang_View = 98,
    V2_UIRoot_JiFen_View = 99,
    V2_UIRoot_OneDay_View = 100,
    V2_UIRoot_SelectStage_View = 101,
    V2_UIRoot_StageStart_View = 102,
    V2_UIRoot_WuJin_Start_View = 103,
    V2_UIRoot_StarOpen_View = 104,
    V2_UIRoot_ShangCheng_RMB_View = 105,
    V2_UIRoot_GamePause_View_PuTong = 106,
    V2_UIRoot_GamePause_View_WuJin = 107,
    V2_UIRoot_ChengJiu_View = 108,
    V2_UIRoot_XingJi_View = 109,
    V2_UIRoot_GameFail_View = 110,
    V2_UIRoot_GameFail_View_WuJin = 111,
    V2_UIRoot_GameFail_View_ShouShi = 112,
    V2_UIRoot_FirstRevive_View = 113,
    V2_UIRoot_ZhuanPan_View = 114,
    V2_UIRoot_LiBao_View = 115,
    V2_PromptRoot = 116,
    V2_UIRoot_JieSuan_Failed = 117,
}
public enum Enum_PrefabType {
    Base = 0,
    NSNS_Effect = 1,
    Hero = 2,
    Evbelio_Item = 3,
    Other = 4,
    NSNS_Road = 5,
    UI = 6,
    Achieve = 7,
    Skybox = 8,
    Sound = 9,
    UI_V2 = 10,
    UI_NSNS = 11,
}
/// <summary>
/// Low, Medium and High rise from 0 to 2, so the values compare in the declared order.
/// </summary>
public enum Enum_Quality {
    Low = 0,
    Medium = 1,
    High = 2,
}
/// <summary>
/// CityCloudy, VillageCloudy and CitySunny hold different values here (1, 2, 5) than in Enum_Sky
/// (0, 1, 2), so a cast through int does not keep the name: Enum_RenderSetting.CityCloudy is 1,
/// which as an Enum_Sky is VillageCloudy.
/// </summary>
public enum Enum_RenderSetting {
    SelectHero = 0,
    CityCloudy = 1,
    VillageCloudy = 2,
    HuanJing = 3,
    SelectStage = 4,
    CitySunny = 5,
    NSNS_Sunny = 6,
}
public enum Enum_SkillStep {
    moveHori = 0,
    wait = 1,
    posture = 2,
    moveVert = 3,
}
public enum Enum_Sky {
    CityCloudy = 0,
    VillageCloudy = 1,
    CitySunny = 2,
}
/// <summary>
/// None is -1 and Back_Menu is 0, so default(Enum_SoundBack) is Back_Menu, not None; a field meant
/// to start as None has to be set to it.
/// </summary>
public enum Enum_SoundBack {
    None = -1,
    Back_Menu = 0,
    Back_City = 1,
    Account_Win = 2,
    Back_Lost = 3,
}
/// <summary>
/// Values are sparse (1, then 9 to 11, 14, 16, 31 to 58 and 61 to 77), so they cannot be walked by
/// counting up from 0, and default(Enum_SoundEffect), 0, matches no member.
/// </summary>
public enum Enum_SoundEffect {
    None = -1,
    Account_StageLost = 1,
    Game_EatCoin = 9,
    Game_EatEnergy = 10,
    Game_HuDun = 11,
    Player_Collider = 14,
    UI_ButtonClick = 16,
    Sound_Eff_MoGuJump = 31,
    Sound_Eff_QuanTaoKit = 32,
    Sound_Eff_SpeedUp = 33,
    Sound_Eff_CiTie = 34,
    Sound_Eff_QTEWin = 35,
    Sound_Eff_QTELost = 36,
    Sound_Eff_QTERight = 37,
    Sound_Eff_QTEWrong = 38,
    Sound_Eff_CountDown = 39,
    Sound_Eff_RoleSlide = 40,
    Sound_Eff_FallInWater = 41,
    Sound_Eff_StartCountDown = 42,
    Sound_Eff_HuanHu = 43,
    Sound_Eff_YanHua = 44,
    Sound_Eff_PenQi = 45,
    Sound_Eff_Pa = 46,
    Sound_Eff_Star = 47,
    Sound_Eff_LevelUp = 48,
    Sound_Eff_JYXLCountDown = 49,
    Sound_Eff_BanZi = 50,
    Sound_Eff_Ball = 51,
    Sound_Eff_QuanTaoShenChu = 52,
    Sound_Eff_RoleJump = 53,
    Sound_Eff_RoleLuoDi = 54,
    Sound_Eff_RoleXiaHua = 55,
    Sound_Eff_XuanYun = 56,
    Sound_Eff_EatItem = 57,
    Sound_Eff_EarnItem = 58,
    Sound_Role_01LiJiaoLian = 61,
    Sound_Role_02GuangChangWu = 62,
    Sound_Role_03LiGongNan = 63,
    Sound_Role_04DaBai = 64,
    Sound_Eff_Xingyunshouhu = 65,
    Sound_Eff_ChongCiEnd = 66,
    Sound_Role_05XiHaNanHai = 67,
    Sound_Eff_SpeedDown = 68,
    Sound_Gesture_BallSpeedDown = 69,
    Sound_Gesture_BridgeMove = 70,
    Sound_Gesture_DoorOpen = 71,
    Sound_Gesture_FengCheStop = 72,
    Sound_Gesture_ShouShiBoss = 73,
    Sound_Gesture_ZhuanLunRotate = 74,
    Sound_Role_06NvZhuBo = 75,
    Sound_Eff_BusMove = 76,
    Sound_Eff_CarHorn = 77,
}
/// <summary>
/// Both grade enums give C to S the values 0 to 3, rising with the letter; Enum_StageScoreGrade
/// adds SS (4) and SSS (5) above S.
/// </summary>
public enum Enum_SpeedGrade {
    C = 0,
    B = 1,
    A = 2,
    S = 3,
}
public enum Enum_StageJointModel {
    Fixed = 0,
    Random = 1,
}
public enum Enum_StageMode {
    普通关卡 = 0,
    寻宝模式 = 1,
    答题模式 = 2,
    无尽模式 = 3,
    教学模式 = 4,
    欢乐无尽 = 5,
    手势模式 = 6,
    倒计时模式 = 7,
    /// <summary>
    /// 故事模式 is an alias with 普通关卡's value 0, so the two cannot be told apart at run time, and a
    /// switch can have a case for only one of them.
    /// </summary>
    故事模式 = 普通关卡,
}
public enum Enum_StageScoreGrade {
    C = 0,
    B = 1,
    A = 2,
    S = 3,
    SS = 4,
    SSS = 5,
}
public enum Enum_StageState {
    NoNeeding = 0,
    Lock = 1,
    Open = 2,
}
public enum Enum_StartGame_Effect {
    None = -1,
    开局冲刺100米 = 0,
    开局冲刺200米 = 1,
    开局冲刺500米 = 2,
    金币双倍 = 3,
    能量双倍 = 4,
    冲客开局 = 5,
    Length = 6,
    /// <summary>
    /// 无 is an alias of None (-1); Length (6) is one past the last effect at 5, so it counts six
    /// effects but not None, and the default value 0 is 开局冲刺100米, not None.
    /// </summary>
    无 = None,
}
public enum Enum_TanMuType {
    BossWarning = 0,
    StageClear = 1,
    QTEWarning = 2,
}
public enum Enum_TeachDialogSprite {
    DJJX = 0,
    zi1 = 1,
    DJJYXL = 2,
    SFJN = 3,
    SYXYSH = 4,
}
public enum Enum_TeachDialogType {
    EatEnergy = 0,
    UseSkill = 1,
    Archer = 2,
    AllowInput = 3,
    Boss = 4,
    Revive = 5,
    EndlessInGame = 6,
    AfterJieli = 7,
    DirectReverse = 8,
    AllowInput_Brain = 9,
    FirstXingyun = 10,
    UseXingYunShouHu = 11,
    GestureShiJian = 12,
    GestureQiqiu = 13,
    /// <summary>
    /// None is -1 though listed last, so the default value is EatEnergy (0); the other members run
    /// from 0 to 13 without gaps.
    /// </summary>
    None = -1,
}
public enum Enum_TeachGroup {
    UpgradeHero = 0,
    UpgradeEquipment = 1,
    ChangeHero = 2,
    Revive = 3,
    SelectStage = 4,
    SelectEndless = 5,
    UnlockFensi_Account = 6,
    UnlockFensi = 7,
    UnlockFensi_Main = 8,
    UpgradeFensi = 9,
    PassStage = 10,
    UnlockBrain = 11,
    SelectXunbao = 12,
    SelectStage_2nd = 13,
    SystemRENWU = 14,
    JinRuYouXi = 15,
    UpgradeProperty = 16,
    UpgradeFreeRevive = 17,
    EnterShoushi = 18,
    Nothing = 19,
}
public enum Enum_TeachType {
    None = -1,
    Teach_OpenFenSi = 0,
    Teach_OpenEndless = 1,
    Teach_UpgradeFensi = 2,
    /// <summary>
    /// No member holds 3: Teach_UpgradeFensi is 2 and Teach_OpenXunbao is 4; None is -1, so the
    /// default 0 is Teach_OpenFenSi.
    /// </summary>
    Teach_OpenXunbao = 4,
    Teach_RENWU = 5,
}
public enum Enum_TipsType {
    关卡死亡障碍 = 0,
    关卡死亡时间 = 1,
    关卡结算3星 = 2,
    关卡结算2星 = 3,
    关卡结算1星 = 4,
    无尽死亡障碍 = 5,
    无尽死亡时间 = 6,
    无尽结算新纪录 = 7,
    无尽结算通常 = 8,
    /// <summary>
    /// Length (9) is one past the last tip at 8.
    /// </summary>
    Length = 9,
}
public enum Enum_VerticalMoveState {
    noMove = 0,
    up = 1,
    down = 2,
}
public enum Enum_ViewModel {
    Base = 0,
    HuanJing = 1,
    /// <summary>
    /// Main is an alias sharing Base's value 0.
    /// </summary>
    Main = Base,
}
public enum Enum_WinType {
    Base = 0,
    Distance = 1,
    KillEnemyNum = 2,
    EarnItem = 3,
    TotalKillEnemy = 4,
}
public enum Enum_Zhutian2AnimatorState {
    idle = 0,
    skill_1 = 1,
    bossShow = 2,
    skill_2 = 3,
    attacked = 4,
    skill_3 = 5,
    skill_4 = 6,
    skill_5 = 7,
    dead = 8,
    skill_6 = 9,
}
public enum Enum_Zhutian3AnimatorState {
    idle = 0,
    skill_1 = 1,
    bossShow = 2,
    skill_2 = 3,
    attacked = 4,
    skill_3 = 5,
    skill_4 = 6,
    skill_5 = 7,
    dead = 8,
    skill_6 = 9,
}
public enum Enum_ZhutianAnimatorState {
    idle = 0,
    skill_1 = 1,
    bossShow = 2,
    skill_2 = 3,
    attacked = 4,
    skill_3 = 5,
    skill_4 = 6,
    skill_5 = 7,
    dead = 8,
    skill_6 = 9,
}
public enum Enum_viewButtom {
    DaoJu = 0,
    Mission = 1,
    SelectStage = 2,
    ShuXing = 3,
    DouShi = 4,
    Setting = 5,
    ChengJiu = 6,
    LiBao = 7,
    LiBao_TiYan = 8,
    LiBao_YuanDan = 9,
    PaiHangBang = 10,
}
/// <summary>
/// Members start at 1, so default(LuaEnumType), 0, names no member.
/// </summary>
public enum LuaEnumType {
    AAA = 1,
    BBB = 2,
    CCC = 3,
    DDD = 4,
}
/// <summary>
/// Each operation after None is its own bit (1, 2, 4, 8, 16, 32) and ALL is their sum, 63, so sets
/// combine with | and are tested with &amp;; Add | Mul is 5. With no Flags attribute, ToString on
/// such a combination gives "5", not the names.
/// </summary>
public enum MetaOp {
    None = 0,
    Add = 1,
    Sub = 2,
    Mul = 4,
    Div = 8,
    Eq = 16,
    Neg = 32,
    ALL = 63,
}
/// <summary>
/// None is 4 and listed last, so the default value is Began.
/// </summary>
public enum MouseTouchPhase {
    Began = 0,
    Moved = 1,
    Ended = 2,
    Canceled = 3,
    None = 4,
}
/// <summary>
/// All is 3, the bitwise OR of U3dObj (1) and NetObj (2).
/// </summary>
public enum ObjAmbig {
    None = 0,
    U3dObj = 1,
    NetObj = 2,
    All = 3,
}
/// <summary>
/// None is 6, not 0, so the default value is Up.
/// </summary>
public enum SwipeDir {
    Up = 0,
    Down = 1,
    Left = 2,
    Right = 3,
    Attack = 4,
    Tap = 5,
    None = 6,
}
namespace AnimationOrTween {
    /// <summary>
    /// Reverse and Forward are -1 and 1, so the sign of the int value gives the direction and
    /// negating Forward yields Reverse; Toggle is 0 and the default.
    /// </summary>
    public enum Direction {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }
    /// <summary>
    /// The two disabling cases use the same -1 and 1 as Direction's Reverse and Forward, and
    /// DoNotDisable takes 0, the default.
    /// </summary>
    public enum DisableCondition {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }
    public enum EnableCondition {
        DoNothing = 0,
        EnableThenPlay = 1,
        IgnoreDisabledState = 2,
    }
    /// <summary>
    /// Hover, Press, Activate and Select each have a bare member plus True and False variants, e.g.
    /// OnHover 1, OnHoverTrue 3, OnHoverFalse 4; OnClick is 0 and the default, and OnDoubleClick
    /// (10) has no variants.
    /// </summary>
    public enum Trigger {
        OnClick = 0,
        OnHover = 1,
        OnPress = 2,
        OnHoverTrue = 3,
        OnHoverFalse = 4,
        OnPressTrue = 5,
        OnPressFalse = 6,
        OnActivate = 7,
        OnActivateTrue = 8,
        OnActivateFalse = 9,
        OnDoubleClick = 10,
        OnSelect = 11,
        OnSelectTrue = 12,
        OnSelectFalse = 13,
    }
}
