/*
 * Drives the runner's player character: it holds the tuning values, live state and event hooks,
 * and sets the character up for a run or a revive. Awake turns the four jump-fall phases into
 * constant accelerations. Start then swaps in the role's skin when needed. When isLoadInGame is
 * set, Start also registers the singletons, resets hearts, input, lane data, colliders, blades,
 * armor and buffs, and picks the fresh-start or revive path from ConstValue.isReviveState,
 * clearing that flag at the end. Start_RoleRun later sets the character running and applies any
 * start-of-game effect for the current stage mode. The reset helpers put the character back in a
 * lane and onto the ground after an interruption.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using dradevan;
using dradevan.Road;
using LuaInterface;
using dradevan.Tools;
using dradevan.framework;
using dradevan.Item;

/// <summary>
/// 玩家控制脚本
/// </summary>
public partial class PlayerManager : MonoBehaviour
{
    #region 单例
    /// <summary>
    /// Static handle to the active player, assigned in Start only when isLoadInGame is true, so it
    /// stays null for display-only instances such as the hero shown outside a run.
    /// </summary>
    public static PlayerManager ins = null;
    #endregion

    #region 配置数据
    public const float fTimeToLarge = 0.4f;
    public const float fTimeToSmall = 0.1f;
    public float fCrouchTime = 0.65f;
    public float fJumpForce = 300.0f;
    public float fJumpDownForce = 50.0f;
    public float fRunSpeed_Cur = 4.0f;             //当前速度
    public float fRunSpeed_Huanjing = 10.0f;      //普通环境速度
    /// <summary>
    /// Never applied directly: Start and IncompleteReset both assign Physics.gravity as this vector
    /// times fJumpHeightRate, so the default -20 becomes -30 with a rate of 1.5.
    /// </summary>
    public Vector3 baseGravity = new Vector3(0.0f, -20.0f, 0.0f);
    public float fDownCenter = 0.7f;
    public bool bAddGravityAtHighPt = true;
    public float fGravityRate = 2.0f;
    public float fBackForceDieing = 1500f;
    const float fMaxLarger = 2.0f;
    #endregion
    #region 玩家状态

    public Enum_PlayerAnimationName currentAnim = Enum_PlayerAnimationName.None;
    public Enum_PlayerCurrentRoad playerCurrentRoad = Enum_PlayerCurrentRoad.Middle;            // 当前所在道路
    public PlayerManagerExtension playerManagerEx = null;                  // 玩家对象,外部扩展
    public PlayerModel model = null;                                       // 玩家对象,外部扩展
    /// <summary>
    /// Start reads this once: when true the character begins armored through StartWithArmor,
    /// otherwise ChangePlayerModel(false) is called.
    /// </summary>
    public bool bForeverArmor = true;                                           // 玩家永久装甲车模式
    public bool bForceAtHighPt = false;
    [HideInInspector]
    public BuffManager buffManager = new BuffManager();								//Buff管理器
    public ThePlayerAnimator playerAnimator = null;
    private PlayerMaterial playerMaterial = null;
    private Enum_PlayerSpeedState eSpeedState = Enum_PlayerSpeedState.nomove;
    public dradevan.Road.RoadNode currentRoadNode = null;
    #endregion
    #region 核心方法
    private PlayerInput playerInput = null;
    private Transform transJiYiXunLian = null;                    // 技艺训练
    #endregion
    public int iMaxHeart = 3;
    /// <summary>
    /// Overwritten in Start with iMaxHeart after SetPlayerMaxHeart runs, so this default only
    /// matters until Start.
    /// </summary>
    public int iHeart = 3;
    private Enum_PlayerMoveState eMoveState_ = Enum_PlayerMoveState.sprint;
    private Enum_PlayerAnimatorState eAnimatorState_ = Enum_PlayerAnimatorState.sprint_qing;
    private bool bAttack = false;
    private Enum_AttackState eAttackState = Enum_AttackState.None;
    private Enum_LegOnlyLayerState eLegState = Enum_LegOnlyLayerState.Normal;
    private SwipeDir eSavedAnimatorCommond_moveEnd = SwipeDir.None;
    private SwipeDir eSavedAnimatorCommond_attackEnd = SwipeDir.None;
    private TurnData turnData;
    [HideInInspector]
    public bool isLoadInGame = true;
    [HideInInspector]
    private string strDeadItemName = string.Empty;
    public Vector3 posRoleInMiddle;
    /// <summary>
    /// Start fills this with fSpeedH, a lane offset of 2.55 and zero position and aim;
    /// ResetPlayerPos_H places the left lane at +fMaxDis and the right lane at -fMaxDis.
    /// </summary>
    public HorizonMoveData moveHorizon;
    public int iPixel_Click = 3;
    public float fTime_MinMove = 0.08f;
    public float fSpeedH = 10.0f;
    public float fVWatchContinous = 0.2f;
    float fCombatInterval_A = 10.0f;
    float fCombatInterval_B = 10.0f;
    int iCombat_Show = 4;
    int iCombat_Max = -1;

    /// <summary>
    /// Cumulative run distance exposed by the distance properties below; fRunDistance_Prev and
    /// fRunDistance_Sum track how much of it has not yet been turned into score.
    /// </summary>
    private float fSumStraightDis = 0.0f;
    float fRunDistance_Prev = 0.0f;
    float fRunDistance_Sum = 0.0f;
    float fSectionSumEndless = 0.0f;

    float fLastCombatTime = 0.0f;
    bool bDead = false;
    bool bItemJump = false;
    bool bItemHMove = false;

    #region 碰撞体
    private Vector3 posDead;
    private CapsuleCollider playerCollider = null;

    #region 刀兵
    private GameObject[] bladeInHand;
    private GameObject[] bladeOnBack;
    [HideInInspector]
    public GameObject[] locatePt;
    private GameObject[] bladeCombine;
    private string strRoleBundleName = string.Empty;
    #endregion

    #region 蹲
    private Enum_VerticalMoveState eLastVMove;
    private MiniTimer crouchTimer = null;
    private int iCrouchKey = -1;
    #endregion
    #endregion
    #region 动画机
    private AttackManager attackManager = null;
    #endregion
    private PlayerCamera playerCamera = null;
    [HideInInspector]
    public PlayerView playerView;
    [HideInInspector]
    public Enum_DeadReason enumDeadReason;
    /// <summary>
    /// Held as a float despite the name; StartWithArmor and StartWithArmor_NoSkill fill it to
    /// iMaxEnergy and report the change through OnNengLiangChange.
    /// </summary>
    float iEnergy = 0;
    //---------装甲开关------------
    bool bArmor = false;
    bool bArmoring = false;
    public PlayerCount playerCount;
    public PlayerBuff playerBuff;
    public bool isChangeRoadAfterRevive = false;
    bool isWin = false;
    [HideInInspector]
    public bool isLoadZhongjia = false;
    public SkillCameraData scData = null;
    //----------------for 教学------------------//
    //其他关卡设置无尽为wudi
    [HideInInspector]
    public static Enum_PlayerReviveType eReviveType;
    //此次复活时的角色类型最高数据备份
    [HideInInspector]
    public static PartRoleData bestRoleData;
    private float fAccelerate_Gradually = 0.0f;
    [HideInInspector]
    public bool isTeachModel = false;
    bool isTeachModelBak = false;
    [HideInInspector]
    public bool isWaitForInput = false;
    TeachInput teach = null;
    //callbackbool
    private CommonBoolCallback LeftEnd_Callback;
    private CommonBoolCallback RightEnd_Callback;
    private CommonBoolCallback EnterSurface_Callback;
    private CommonBoolCallback AttackEnd_Callback;
    private CommonBoolCallback CrouchStart_Callback;
    private CommonBoolCallback Distance_CallBack;
    #region CommonBoolCallback
    /// <summary>
    /// The one callback currently guarded by the counter; every field wired through
    /// AddCommonBoolCallback shares this pair, so registering a different callback discards the
    /// count of the previous one.
    /// </summary>
    private CommonBoolCallback CommonCount_Core = null;
    private int nCallbackCount = 0;
    /// <summary>
    /// Gate that lets the shared callback fire only after it has been polled as many times as it
    /// was registered. With a count of 3, the first two calls just decrement to 2 and 1 and return
    /// false; the third runs the callback, and only if it returns true is the count dropped to 0,
    /// the callback released and true returned. If it returns false the count stays at 1 and the
    /// next poll retries. Nothing is registered, or the count is zero: false.
    /// </summary>
    private bool CommonCount_Callback()
    {
        if (CommonCount_Core == null) return false;
        if (nCallbackCount <= 0) return false;
        else if (nCallbackCount > 1)
        {
            nCallbackCount -= 1;
            return false;
        }
        else
        {
            if (CommonCount_Core())
            {
                nCallbackCount -= 1;
                CommonCount_Core = null;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Points aim at the counting wrapper rather than at beCalled itself. Registering the same
    /// callback again, even through a different aim field, adds one more required poll; registering
    /// another callback resets the count to zero before adding one. A null beCalled leaves aim and
    /// the counter untouched.
    /// </summary>
    private void AddCommonBoolCallback(ref CommonBoolCallback aim, CommonBoolCallback beCalled)
    {
        if (beCalled == null) return;
        if (CommonCount_Core == null || CommonCount_Core != beCalled)
        {
            nCallbackCount = 0;
            CommonCount_Core = beCalled;
        }
        aim = CommonCount_Callback;
        nCallbackCount += 1;
    }
    #endregion
    //===============战斗时间策略：A保护时间段, B中间时间段==========//
    [HideInInspector]
    int iCombat = 0;
    //--------------死斗状态------------0表示未进入死斗：1表示进入死斗--------//
    public ShowCombat_delegate ShowCombat = null;
    //-------------死斗状态----------

    #region 输入
    [HideInInspector]
    public Enum_PlayerInputTranslateType eInputTrans;
    private int iInXXX;
    private float fTimeDelay;
    private bool bChangeV;
    private bool bOnSurface = true;
    private float fTime_noVmove = -1.0f;
    private float fTime_Action = 8.0f;
    private float fTime_ActionCur;
    private float fTime_AI_Interval = 5.0f;
    private float fTime_AI_Accumu;
    private bool bForbiddenXingyun;
    private bool bAllowInput = true;
    /// <summary>
    /// Created in Start; ClearCommand, used by IncompleteReset, works on queued commands.
    /// </summary>
    private ArrayList arrCommand;
    #endregion

    #region 攻击
    public float fAttackTimeScale = 0.05f;
    public float fAttackTime_Slowing = 0.1f;
    private bool bCastSkill;
    private Transform transSkillShow;
    private float fTimeStartSkill;
    private float fTimeSkillDelay;
    #endregion

    #region 事件
    public HeroEquipArmor OnHeroEquipArmor;
    public FloatChange OnNengLiangChange;
    public NumberChange OnHeartChange;
    public System.Action action_OnDoSkill;
    public GameOver OnGameOver;
    public RoleLost OnRoleLost;
    public funcBeginBuff BeginBuff;
    public AngerChange OnAngerChange;
    public System.Action Delegate_RefreshItemNum;
    #endregion

    #region 影子
    private Transform transPlayerShadow;
    private GameObject objPlayerShadow;
    private Vector3 v3ShadowPosition;
    #endregion

    #region 速度与能量
    public bool isLockSpeed;
    private float fSpeedRatio = 1.0f;
    private int iSpeedUpCounterIndex = -1;
    private float fAddSpeedDeltaTime;
    private int iAddSpeedStep;
    private List<int> listAddSpeed = new List<int>();
    /// <summary>
    /// Key of the repeating ReduceEnergy timer; -1 means none is running, and StartWithArmor
    /// refuses to add a second one while it holds a key.
    /// </summary>
    private int iReduceEnergyKey = -1;
    public float fSubEnergyDeltaTime = 0.5f;
    public float iSubEnergyNum = 1.0f;
    [HideInInspector]
    public float iMaxEnergy = 120.0f;
    #endregion

    #region 怒气
    private float iAngerValue;
    [HideInInspector]
    public static float iMaxAnger = 20.0f;
    private int iKeyAutoAddAnger = -1;
    private float fAddAngerDeltaTime = 0.5f;
    private float fAddAngerNum = 0.5f;
    private int iItemAddAnger;
    #endregion

    #region 金币与得分
    private Transform HJ_CoinCitie;
    [HideInInspector]
    public static MoneyMinMax[] lstBurstMoney = null;
    [HideInInspector]
    public static SortedList<Enum_EnemyType, int> lstEnemyScore = new SortedList<Enum_EnemyType, int>();
    #endregion

    #region  重力
    public float fJumpHeightRate = 1.0f;
    #endregion
    //玩家跳跃下落阶段
    #region  重力
    public float fFirstHeight = 4.5f;
    /// <summary>
    /// Derived in Awake from the speed and time pairs below; each is the constant acceleration that
    /// carries the vertical speed from one phase's target to the next within that phase's time.
    /// </summary>
    float fGrav1 = 0;
    public float fTime1 = 0.3f;
    public float fSpeed1 = 3.0f;
    float fGrav2 = 0.0f;
    public float fSpeed2 = 0.0f;
    public float fTime2 = 0.2f;
    float fGrav3 = 0.0f;
    public float fTime3 = 0.1f;
    public float fSpeed3 = -3.0f;
    float fGrav4 = 0.0f;
    public float fTime4 = 0.3f;
    public float fSpeed4 = -15.0f;
    public float fCrouchForce = 600.0f;

    /// <summary>
    /// Settings for item-driven jumps and sideways moves; fForce_ItemJump and fGrav_ItemJump are
    /// not assigned in this file.
    /// </summary>
    float fDis_ItemJump = 20.0f;
    float fHeight_ItemJump = 9.0f;
    float fTime_ItemJump = 1.5f;
    float fSpeedH_ItemHMove = 50.0f;
    float fSpeed_ItemJump = 32.0f;
    float fForce_ItemJump;
    float fGrav_ItemJump;
    float fStartTime_fixed = -1.0f;
    Vector3 posZhuzi = new Vector3();

    private Enum_JumpSection eJumpSection = Enum_JumpSection.eNone;
    private Enum_JumpSection eOldJumpSection = Enum_JumpSection.eNone;
    #endregion
    #region  2016/1/17 新需求
    //击破怪物获得怒气
    private int iKillEnemyAddAnger = 0;
    //怒气道具额外获得能量
    private int iAngerItemAddEnergy = 0;
    //----------total distance-----------
    [HideInInspector]
    public int iStageMaxSpeed = 0;
    //-----------重连[封印机关此方法不要改动]-------
    //--send_data
    [HideInInspector]
    public float fEndlessModelStartTime = 0;
    [HideInInspector]
    public int iEndlessReviveTime = 0;
    [HideInInspector]
    public float fGestureTotalTime = 0;
    [HideInInspector]
    public int iNSNS_MoneySocre = 0;
    [HideInInspector]
    public int iNSNS_EnergyScore = 0;
    [HideInInspector]
    public float fBodyTimeCur = 0;
    
    #endregion
    bool bReviving = false;

    #region 变大变小
    [HideInInspector]
    public bool bLargeProcess = false;
    [HideInInspector]
    public bool bSmallProcess = false;
    float fStateTimeAfterBianShen = 1f;
    private BoxCollider boxLarger = null;
    float fBox_X_Start = 0f;
    float fBox_X_End = 4.6f;

    private Vector3 vecBoxExtents = new Vector3(0, 1.8f, 0.46f);
    bool bSoundJiao = false;
    float fTemp_AnimatorSpeed = 0.0f;
    float fTimeToChange = 4f;
    int iKeyEndLarger = -1;
    #endregion
    #region heidong
    [HideInInspector]
    public bool bQTE_Process = false;
    #endregion
    #region 换场景滞留时间
    private Transform transSceneEnd = null;
    #endregion
    private Transform transZhuzi = null;
    private bool bRealWin;
    private bool bTimeLimited;
    private bool bFlicking;
    private Transform transXingyunEffect;

    #region no code~

    public Enum_PlayerMoveState eMoveState
    {
        get { return eMoveState_; }
        set { eMoveState_ = value; }
    }
    Enum_PlayerAnimatorState eAnimatorState
    {
        get { return eAnimatorState_; }
        set { eAnimatorState_ = value; }
    }
    /// <summary>
    /// Setting the total also feeds scoring: the difference from the previous set value is added to
    /// a running sum, and once that sum reaches 10 a score of 10 is awarded and 10 subtracted. From
    /// a previous 7 and a sum of 0, setting 19 adds 12, awards 10 and leaves 2. At most one award
    /// is made per set, so a jump of 25 awards once and carries 15 into the next set.
    /// </summary>
    public float attrSumStraightDis_F
    {
        get
        {
            return fSumStraightDis;
        }
        set
        {
            float addDis = value - fRunDistance_Prev;
            fRunDistance_Sum += addDis;
            fRunDistance_Prev = value;
            fSumStraightDis = value;
            if (fRunDistance_Sum >= 10.0f)
            {
                GameMainBLL_Evbelio.instance.action_OnAddScoreByDistance(10);
                fRunDistance_Sum -= 10.0f;
            }
        }
    }

    /// <summary>
    /// Truncates to whole units and bypasses the scoring path entirely, leaving fRunDistance_Prev
    /// as it was, so the next attrSumStraightDis_F set measures its difference from that older
    /// value.
    /// </summary>
    public int attrSumStraightDis
    {
        get
        {
            return (int)fSumStraightDis;
        }
        set
        {
            fSumStraightDis = (int)value;
        }
    }
    /// <summary>
    /// Section distance is kept as a float field but read and written as whole units, dropping any
    /// fraction on both get and set.
    /// </summary>
    public int attrSectionSumDis
    {
        get
        {
            return (int)fSectionSumEndless;
        }
        set
        {
            fSectionSumEndless = (int)value;
        }
    }
    public bool dead
    {
        get
        {
            return bDead;
        }
        set
        {
            bDead = value;
        }
    }
    public PlayerCamera attrPlayerCamera
    {
        get
        {
            return this.playerCamera;
        }
    }
    public bool armor
    {
        get
        {
            return this.bArmor;
        }
        set
        {
            this.bArmor = value;
        }
    }
    /// <summary>
    /// Returns the copy of isTeachModel taken in Start, so later changes to isTeachModel do not
    /// show here.
    /// </summary>
    public bool teachModel { get { return this.isTeachModelBak; } }
    /// <summary>
    /// 重写，方便触发引导的暂停效果
    /// </summary>
    [HideInInspector]
    public bool waitForInput
    {
        get { return isWaitForInput; }
        set
        {
            isWaitForInput = value;

            if (isWaitForInput)
            {
                GameRootBLL.SetTimeScale(0.05f);
            }
            else
            {
                GameRootBLL.SetTimeScale(1.0f);
            }
        }
    }
    #endregion
    /// <summary>
    /// Works from the inspector values at load, so a later change to the speeds or times has no
    /// effect until the object is loaded again.
    /// </summary>
    private void Awake()
    {
        playerCamera = transform.GetComponent<PlayerCamera>();
        // Finds the launch speed that covers fFirstHeight in fTime1 while slowing to fSpeed1: with
        // 4.5, 0.3 and 3, the mean speed is 15 and the start speed is 2*15-3 = 27, since
        // (27+3)/2*0.3 = 4.5.
        float a = fFirstHeight / fTime1;

        a = a * 2 - fSpeed1;

        // With the defaults this gives -80 for phase 1, (0-3)/0.2 = -15 for phase 2, (-3-0)/0.1 =
        // -30 for phase 3 and (-15+3)/0.3 = -40 for phase 4.
        fGrav1 = (fSpeed1 - a) / fTime1;
        fGrav2 = (fSpeed2 - fSpeed1) / fTime2;
        fGrav3 = (fSpeed3 - fSpeed2) / fTime3;
        fGrav4 = (fSpeed4 - fSpeed3) / fTime4;
    }

    /// <summary>
    /// Unity calls OnEnable before Start, so the first enable is skipped. Only later re-enables of
    /// a display-only player replay the hero show animation.
    /// </summary>
    bool bStartFirst = true;
    private void OnEnable()
    {
        if (bStartFirst)
        {
            bStartFirst = false;
        }
        else
        {
            if (!isLoadInGame)
            {
                AnimatorHeroShow();
            }
        }
    }
    public List<GameObject> materials;
    void Start()
    {
        // The whole skin and material block runs only when no animator was assigned in the
        // inspector; the "qingjia" child must then exist.
        if (playerAnimator == null)
        {
            playerAnimator = transform.FindChild("qingjia").GetComponent<ThePlayerAnimator>();

            //载入游戏和使用中家时需要用到这部分代码
            if (isLoadInGame || isLoadZhongjia)
            {
                // 此时xml数据已经加载完毕,处理主角换皮肤
                if (GodBLL.formType_NSNS != RoleData.NSNS_FormType.EnumLength)
                {
                    // Removes any previously attached "zhongjia" model first, so repeated loads do
                    // not stack two models.
                    Transform transOldWeapon = transform.FindChild("zhongjia");
                    if (transOldWeapon != null)
                    {
                        GameObject.DestroyImmediate(transOldWeapon.gameObject);
                    }
                    LuaTable ttable = AppTools.GetLuaTable("GameData.Name_Assetbundle_Role");

                    // The bundle name is looked up in a Lua table keyed by the current role index;
                    // that bundle is then loaded and its materials get their shaders reset.
                    strRoleBundleName = ttable[dradevan.framework.Manager_BLL.instance.model.attrRoleIndex].ToString();
                    AssetBundle trb = dradevan.framework.Manager_Memory.instance.AddRes(strRoleBundleName);
                    Object[] oRoleMaterial = trb.LoadAll(typeof(Material));
                    AppTools.ResetMaterialShader(oRoleMaterial);
                    //---------------初始化装备--------------------//
                    //为了显示角色使用
                    GameObject gohero = AppTools.CreateObjectFromBundle(strRoleBundleName, true);
                    GameObject goweapon = gohero.transform.GetComponentInChildren<ThePlayerAnimator>().gameObject;

                    PlayerMaterial playerMaterial = gohero.transform.GetComponent<PlayerMaterial>();
                    materials = new List<GameObject>();
                    //把这花点材质加进去，先加材质再加的列表中
                    for (int i = 0; i < playerMaterial.materials.Count; i++)
                    {
                        materials.Add(playerMaterial.materials[i]);
                    }
                    if (GodBLL.formType_NSNS == RoleData.NSNS_FormType.EnumLength)
                    {
                        List<GameObject> listH = base.GetComponent<PlayerMaterial>().materials;
                        for (int i = 0; i < listH.Count; i++)
                        {
                            materials.Add(listH[i]);
                        }

                    }
                    // Renamed so that the lookup at the top of this block finds and replaces it on
                    // the next load.
                    goweapon.name = "zhongjia";
                    goweapon.transform.parent = transform;
                    goweapon.transform.localPosition = Vector3.zero;
                    goweapon.transform.localRotation = Quaternion.identity;
                    //传入大地图，缩放0.85
                    goweapon.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
                    ////--------------------END-------------------------//
                    GameObject.DestroyImmediate(gohero);
                }
            }
            else
            {
                // Without a skin swap, the material list comes only from this object's own
                // PlayerMaterial, and stays empty when there is none.
                materials = new List<GameObject>();
                if (base.GetComponent<PlayerMaterial>() != null)
                {
                    List<GameObject> listH = base.GetComponent<PlayerMaterial>().materials;
                    for (int i = 0; i < listH.Count; i++)
                    {
                        materials.Add(listH[i]);
                    }
                }
            }

            // Relay setup: changes the tag, forces the armored model and holds the ready-to-relay
            // animation instead of running.
            if (isLoadZhongjia)
            {
                if (playerCollider == null)
                {
                    playerCollider = GetComponent<CapsuleCollider>();
                }

                this.tag = "PlayerJieLi";
                ChangePlayerModel(true);
                eMoveState = Enum_PlayerMoveState.sprint;
                eAnimatorState = Enum_PlayerAnimatorState.ReadyToJieLi;
                playerAnimator.Play("JieLi.ReadyToJieLi");
            }
            //设置玩家轮廓
            SetPlayerBorder(false);
        }
        if (isLoadInGame)
        {
            PlayerManager.ins = this;
            this.playerManagerEx = new PlayerManagerExtension(this);
            this.model = new PlayerModel();
            BuffManager.ins = this.buffManager;
            this.playerMaterial = transform.GetComponent<PlayerMaterial>();
            if (this.playerMaterial != null)
            {
                this.playerMaterial.enabled = false;
            }
            //------5.10[冲客增加开局血量]-----------------//
            {

                // Fresh start rather than revive: the best role data is rebuilt before the hearts
                // are filled.
                if (dradevan.Tools.ConstValue.isReviveState == false)
                {
                    InitReviveState();
                }
                // Hearts are always refilled to the maximum here, and listeners get the new values
                // with a 0 change argument.
                SetPlayerMaxHeart();
                iHeart = iMaxHeart;

			if(OnHeartChange!=null)
                {
                    OnHeartChange(iHeart, iMaxHeart, 0);
                }
				
            }
            //---------------------------------//
            if (this.playerInput == null)
            {
                this.playerInput = new PlayerInput();
                this.playerInput.Start();
            }

            InitSpeedVar();
            this.AdjustBaseData();
            SetFormBase_ByRoleAttr();
            this.iAddSpeedStep = 0;
            this.turnData = new TurnData();
            this.turnData.bTurning = false;
            this.moveHorizon.eMoveState = Enum_HorizonMoveState.NoMove;
            this.moveHorizon.fSpeedH = fSpeedH;
            this.moveHorizon.fMaxDis = 2.55f;
            this.moveHorizon.fCurPos = 0.0f;
            this.moveHorizon.fCurAim = 0.0f;
            // Scales the jump force in place, so the inspector value is multiplied by
            // fJumpHeightRate once per Start.
            this.fJumpForce *= fJumpHeightRate;
            Physics.gravity = this.baseGravity * fJumpHeightRate;
            if (playerCollider == null)
            {
                playerCollider = GetComponent<CapsuleCollider>();
            }

            if (boxLarger == null)
            {
                this.boxLarger = GetComponent<BoxCollider>();
            }
            // The box collider stays disabled after setup; the capsule is the collider in use
            // during normal running.
            if (boxLarger != null)
            {
                boxLarger.enabled = false;
            }

            if (this.scData == null)
            {
                scData = GetComponent<SkillCameraData>();
            }
            // 初始化刀兵器械
            InitialGuadian();
            // Blades are gathered before SheathBlade so that sheathing works only on this player's
            // own blades.
            InitXingyun_Always();
            this.SheathBlade();
            if (bForeverArmor)
            {
                this.StartWithArmor();
            }
            else
            {
                ChangePlayerModel(false);
            }
            // These helpers are created after the armor decision above, so StartWithArmor and
            // ChangePlayerModel run before the crouch timer, command list, attack manager, view
            // and buff flags exist.
            crouchTimer = new MiniTimer();
            arrCommand = new ArrayList();
            attackManager = new AttackManager();
            attackManager.Start();
            playerView = transform.FindChild("PlayerView").GetComponent<PlayerView>();
            playerBuff = new PlayerBuff();
            playerBuff.bHudun = false;
            playerBuff.bSpeedUp = false;
            playerBuff.bDoubleEnergy = false;
            playerBuff.bCiTie = false;
            playerBuff.bImmunity_tmp = false;
            playerBuff.bImmunity_revive = false;
            playerBuff.bPowerUp = false;
            playerBuff.bSkillBuff = false;
            playerBuff.bChargeRunning = false;


            // The speed-up count starts here only on a fresh start; a revive skips it.
            if (dradevan.Tools.ConstValue.isReviveState == false)
            {
                StartSpeedUpTimeCount();
            }

            SkillManager.SetSpecial_InitGame();


            // Revive path: keeps the earlier teach mode, starts sprinting at once and grants the
            // WuDi item effect.
            if (ConstValue.isReviveState)
            {
                this.isTeachModelBak = this.isTeachModel;
                if (this.isTeachModel)
                {
                    this.teach = transform.gameObject.AddComponent<TeachInput>();
                }
                eMoveState = Enum_PlayerMoveState.sprint;
                AnimatorSprint();
                BuffManager.ins.Buff_DaoJuEffect(Enum_ItemSingleEffect.WuDi);
            }
            else
            {
                // Fresh path: teach mode comes from ConstValue. Input is disabled in both
                // branches, the animator idles and all time counters pause until the run is
                // started.
                isTeachModel = ConstValue.isTeachModel;

                this.isTeachModelBak = this.isTeachModel;
                if (this.isTeachModel)
                {
                    // 如果是在引导模式下
                    SetPlayerInput(false);

                    this.teach = transform.gameObject.AddComponent<TeachInput>();
                }
                else
                {
                    SetPlayerInput(false);
                }
                //---------5.12-------------//
                eAnimatorState = Enum_PlayerAnimatorState.idle;
                playerAnimator.SetInteger("iAnimatorState", (int)this.eAnimatorState);
                TimeCounter.PauseAllCounter();
            }

        }


    
            // Runs for every instance, in-game or not. Clearing isReviveState means the next load
            // counts as a fresh start unless something sets the flag again.
            dead = false;
            CreateShadow();
        ConstValue.isReviveState = false;
    }

    /// <summary>
    /// Turns the idle, paused character from Start into a running one and resets the skill count.
    /// Endless mode with a start effect applies StartBuff, gesture mode sets up gestures, and other
    /// modes only sprint.
    /// </summary>
    public void Start_RoleRun()
    {
        GameMainBLL.iSkillCount = (0);
        eMoveState = Enum_PlayerMoveState.sprint;
        AnimatorSprint();
        ChangePlayerSpeedType(Enum_PlayerSpeedState.normal);
        dradevan.Tools.Print.cout(string.Format("模式为:{0}, 那啥类型:{1}", ConstValue.attrStageMode, GodBLL.publicData.enumStartGameEffect), Enum_Cout_Type.Info, Enum_Author.HL, "red");
        if (ConstValue.attrStageMode == Enum_StageMode.无尽模式
            && GodBLL.publicData.enumStartGameEffect != Enum_StartGame_Effect.None)
        {
            dradevan.Tools.Print.cout(string.Format("模式为:{0}, 那啥类型:{1}", ConstValue.attrStageMode, GodBLL.publicData.enumStartGameEffect), Enum_Cout_Type.Info, Enum_Author.HL, "red");
            StartBuff();
        }
        else if (dradevan.Tools.ConstValue.attrStageMode == Enum_StageMode.手势模式)
        {
            InitGestureModel();
        }
        InitChongkeSpecial_RoleRun();
    }

    /// <summary>
    /// Armored model with full energy and zero anger, yet listeners are told armor is off; an error
    /// is logged when the stage mode is neither answer nor gesture mode.
    /// </summary>
    public void StartWithArmor_NoSkill()
    {
        if (dradevan.Tools.ConstValue.attrStageMode != Enum_StageMode.答题模式
            && dradevan.Tools.ConstValue.attrStageMode != Enum_StageMode.手势模式)
        {
            Debug.LogError("在非答题模式的情况下，进入了能量永不减少，技能CD永不增加的状况");
        }
        this.iEnergy = iMaxEnergy;
        if (this.OnNengLiangChange != null) this.OnNengLiangChange(this.iEnergy, this.iMaxEnergy, 0);
        angerValue = 0;
        if (this.OnHeroEquipArmor != null) this.OnHeroEquipArmor(false);
        ChangePlayerModel(true);
    }

    /// <summary>
    /// Fills energy and anger. The anger counter starts only when OnHeroEquipArmor has a listener,
    /// and the energy drain timer is added only if none is running.
    /// </summary>
    public void StartWithArmor()
    {
        this.iEnergy = iMaxEnergy;
        if (this.OnNengLiangChange != null) this.OnNengLiangChange(this.iEnergy, this.iMaxEnergy, 0);
        // Anger is filled to iMaxAnger before the listener check, so it is set even when nothing
        // listens.
        this.angerValue = iMaxAnger;

        if (this.OnHeroEquipArmor != null)
        {
            this.OnHeroEquipArmor(true);
            StartCountAnger();
            AddAnger(angerValue);
        }
        ChangePlayerModel(true);
        if (this.iReduceEnergyKey == -1)
        {
            this.iReduceEnergyKey = TimeCounter.AddTimeData(this.fSubEnergyDeltaTime, this.ReduceEnergy, null);
        }
        else
        {
            Debug.LogError("重复的能量豆减少");
        }
    }

    private void InitChongkeSpecial_RoleRun()
    {
    }
    /// <summary>
    /// Maps the chosen start-of-game effect to a buff call: charge runs of 100, 200 or 500, double
    /// coins, double energy, or starting armored. Any other value applies nothing.
    /// </summary>
    private void StartBuff()
    {
        switch (GodBLL.publicData.enumStartGameEffect)
        {
            case Enum_StartGame_Effect.开局冲刺100米:
                dradevan.Tools.ConstTools.LogError("执行100");
                BuffManager.ins.ChargeRunning_StartGame(100);
                break;
            case Enum_StartGame_Effect.开局冲刺200米:
                dradevan.Tools.ConstTools.LogError("执行200");
                BuffManager.ins.ChargeRunning_StartGame(200);
                break;
            case Enum_StartGame_Effect.开局冲刺500米:
                dradevan.Tools.ConstTools.LogError("执行500");
                BuffManager.ins.ChargeRunning_StartGame(500);
                break;
            case Enum_StartGame_Effect.金币双倍:
                dradevan.Tools.ConstTools.LogError("双金");
                BuffManager.ins.Buff_DaoJuEffect_Strong(Enum_ItemSingleEffect.JinBiShuangBei);
                break;
            case Enum_StartGame_Effect.能量双倍:
                dradevan.Tools.ConstTools.LogError("能双");
                BuffManager.ins.Buff_DaoJuEffect_Strong(Enum_ItemSingleEffect.DoubleEnergy);
                break;
            case Enum_StartGame_Effect.冲客开局:
                dradevan.Tools.ConstTools.LogError("冲开");
                this.StartWithArmor();
                break;
        }
    }



    /// <summary>
    /// Builds the best role data across roles 0 to 5, so GodBLL.roleData needs at least six
    /// entries. Index 0 seeds every field. Level, weapon, camail and shoe levels then take the
    /// highest value from indices 1 to 5, while the max fields come from index 0 only. With levels
    /// 3, 5 and 2 among them, iLevel becomes 5.
    /// </summary>
    private void InitReviveState()
    {
        eReviveType = Enum_PlayerReviveType.Primeval;
        PlayerManager.bestRoleData.iLevel = GodBLL.roleData[0].level;
        PlayerManager.bestRoleData.iLevelMax = GodBLL.roleData[0].levelMax;
        PlayerManager.bestRoleData.iLevelWeapon = GodBLL.roleData[0].levelWeapon;
        PlayerManager.bestRoleData.iLevelCamail = GodBLL.roleData[0].levelCamail;
        PlayerManager.bestRoleData.iLevelShoes = GodBLL.roleData[0].levelShoes;

        PlayerManager.bestRoleData.iLevelWeaponMax = GodBLL.roleData[0].iLevelWeaponMax;
        PlayerManager.bestRoleData.iLevelCamailMax = GodBLL.roleData[0].iLevelCamailMax;
        PlayerManager.bestRoleData.iLevelShoesMax = GodBLL.roleData[0].iLevelShoesMax;

        int i;
        for (i = 1; i < 6; i++)
        {
            if (PlayerManager.bestRoleData.iLevel < GodBLL.roleData[i].level)
            {
                PlayerManager.bestRoleData.iLevel = GodBLL.roleData[i].level;
            }
            if (PlayerManager.bestRoleData.iLevelWeapon < GodBLL.roleData[i].levelWeapon)
            {
                PlayerManager.bestRoleData.iLevelWeapon = GodBLL.roleData[i].levelWeapon;
            }
            if (PlayerManager.bestRoleData.iLevelCamail < GodBLL.roleData[i].levelCamail)
            {
                PlayerManager.bestRoleData.iLevelCamail = GodBLL.roleData[i].levelCamail;
            }
            if (PlayerManager.bestRoleData.iLevelShoes < GodBLL.roleData[i].levelShoes)
            {
                PlayerManager.bestRoleData.iLevelShoes = GodBLL.roleData[i].levelShoes;
            }
        }
    }

    /// <summary>
    /// Switches to the gesture camera over 0.5, sets the base speed to the gesture speed and passes
    /// through nomove before normal, as ResetFormSpeed does.
    /// </summary>
    private void InitGestureModel()
    {
        playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.gestureNormal, 0.5f);
        BuffManager.ins.fNormalSpeed = BuffManager.ins.fSpeedGestureBase;
        ChangePlayerSpeedType(Enum_PlayerSpeedState.nomove);
        ChangePlayerSpeedType(Enum_PlayerSpeedState.normal);
        GameMainBLL.instance.BeginGesture();
    }


    public void SetNormalSpeed_ByRoad(float fSpeedByRoad)
    {
    }

    // 初始化刀兵器械,只保留自身子节点上的
    private void InitialGuadian()
    {
        int i = 0;
        bladeInHand = GameObject.FindGameObjectsWithTag("bladeInHand");
        for (i = 0; i < bladeInHand.Length; i++)
        {
            if (!bladeInHand[i].transform.IsChildOf(transform))
            {
                bladeInHand[i] = null;
            }
        }
        bladeOnBack = GameObject.FindGameObjectsWithTag("bladeOnBack");
        for (i = 0; i < bladeOnBack.Length; i++)
        {
            if (!bladeOnBack[i].transform.IsChildOf(transform))
            {
                bladeOnBack[i] = null;
            }
        }
        bladeCombine = GameObject.FindGameObjectsWithTag("bladeCombine");
        for (i = 0; i < bladeCombine.Length; i++)
        {
            if (!bladeCombine[i].transform.IsChildOf(transform))
            {
                bladeCombine[i] = null;
            }
        }
    }

    #region 装备与脱掉装备控制

    private int iKeyEquip = -1;
    public float fCloseDoorDelay = 2.0f;
    public float fOpenDoorDelay = 3.5f;

    private int iKeyUnEquip = -1;
    public float fUnequipDelay = 2.0f;
    #endregion


    #region 集棋
    /// <summary>
    /// Relay settings: limit, counter and lockout flag, plus the delays, time scale and camera
    /// timings used during a relay.
    /// </summary>
    private int nMaxJieLi = 2;
    private int nCountJieLi;
    private bool bJinZhiJieLi;
    [HideInInspector]
    public bool bJieliProcessing;
    float fJieLi_PreTime = 1.0f;
    float fJieLi_TimeScale = 0.2f;
    float fJieLi_CameraTime_StartJieLi = 1.0f;
    float fJieLi_CameraStop_AfterStart = 0.3f;
    float fJieLi_CameraTime_ForJiZhang = 0.5f;
    float fJieLi_CameraTime_EndJieLi = 1.0f;
    #endregion

    /// <summary>
    /// Puts the character back to a plain sprint: long capsule, no queued commands or attack, no
    /// vertical move, normal gravity, and a reset attack manager. Lane and height are handled by
    /// ResetPlayerPos_H and ResetPlayerPos_V.
    /// </summary>
    private void IncompleteReset()
    {
        LongTheCapsule();
        ClearCommand();
        eMoveState = Enum_PlayerMoveState.sprint;
        bAttack = false;
        eAttackState = Enum_AttackState.None;
        AnimatorSprint();

        eLastVMove = Enum_VerticalMoveState.noMove;
        Physics.gravity = this.baseGravity * fJumpHeightRate;

        attackManager.Reset();
    }

    /// <summary>
    /// Defaults to the middle lane with no sideways motion. The current road node's revive lane
    /// overrides this, with Left placed at +fMaxDis and Right at -fMaxDis, which is ±2.55 after
    /// Start. Any other value, or no node, leaves the middle lane.
    /// </summary>
    private void ResetPlayerPos_H()
    {
        this.playerCurrentRoad = Enum_PlayerCurrentRoad.Middle;
        this.moveHorizon.fCurPos = 0.0f;
        this.moveHorizon.eMoveState = Enum_HorizonMoveState.NoMove;
        if (this.currentRoadNode != null)
        {
            switch (this.currentRoadNode.enumPlayerRevive)
            {
                case Enum_PlayerCurrentRoad.Left:
                    this.moveHorizon.fCurPos = this.moveHorizon.fMaxDis;
                    playerCurrentRoad = Enum_PlayerCurrentRoad.Left;
                    break;
                case Enum_PlayerCurrentRoad.Right:
                    this.moveHorizon.fCurPos = -this.moveHorizon.fMaxDis;
                    playerCurrentRoad = Enum_PlayerCurrentRoad.Right;
                    break;
            }
        }
    }

    /// <summary>
    /// Restores the base run speed from the common properties, or the gesture base speed in gesture
    /// mode. The nomove-then-normal switch is made only when the player is standing still, so a
    /// moving player keeps its current speed state until something else changes it.
    /// </summary>
    private void ResetFormSpeed()
    {
        BuffManager.ins.fNormalSpeed = CommonPropertyManager.GetCommonProperty(Enum_CommonProperty.eCommon_BaseSpeed);
        if (dradevan.Tools.ConstValue.attrStageMode == Enum_StageMode.手势模式)
        {
            BuffManager.ins.fNormalSpeed = BuffManager.ins.fSpeedGestureBase;
        }
        if (this.eSpeedState == Enum_PlayerSpeedState.nomove)
        {
            this.ChangePlayerSpeedType(Enum_PlayerSpeedState.nomove);
            this.ChangePlayerSpeedType(Enum_PlayerSpeedState.normal);
        }
    }

    /// <summary>
    /// Only lifts the player, never lowers them. With ground at 1.2, a player at 0.5 is moved up to
    /// 1.2 and one at 2.0 stays put. posRoleInMiddle.y records the resulting height, and nothing
    /// changes when the node or its ground is missing.
    /// </summary>
    private void ResetPlayerPos_V()
    {
        if (this.currentRoadNode != null && this.currentRoadNode.transGround != null)
        {
            posRoleInMiddle.y = transform.position.y;
            if (this.currentRoadNode.transGround.position.y > posRoleInMiddle.y)
            {
                posRoleInMiddle.y = this.currentRoadNode.transGround.position.y;
                Vector3 pos = transform.position;
                pos.y = posRoleInMiddle.y;
                transform.position = pos;
            }
        }
    }
}
