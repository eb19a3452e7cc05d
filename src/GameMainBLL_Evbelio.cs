/*
 * Bridges Lua scripts and the running level: it forwards Lua calls to the gameMainBLL and
 * playerManager fields, and it stores the callbacks Lua registers so that C# game code can fire
 * them. Awake publishes the component through the static instance, and OnDestroy clears it. Lua
 * supplies callbacks through SetGameDelegate and SetPlayerDelegate, and UI objects through
 * SetGameObject. Several callbacks are one-shot: OnStartRun, OnLiBaoAward_TimeOut and
 * ReviveSuccess are set to null after they fire. Many methods dereference gameMainBLL or
 * playerManager without checking for null, so both must be assigned before those methods are
 * called.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;
using dradevan.Road;

public class GameMainBLL_Evbelio : MonoBehaviour {
    public Transform transScreeneEnemyParent;
    [UnityEngine.HideInInspector]
    public PlayerManager playerManager;
    [UnityEngine.HideInInspector]
    public GameMainBLL gameMainBLL;
    /// <summary>
    /// Filled by SetMissionItemName and searched by IsMissionItem. It is created in Awake and never
    /// cleared here, so repeated SetMissionItemName calls add to the list and can add duplicates.
    /// </summary>
    List<string> listMissionItemName;
    public Transform trans_FlyTarget_Mission;
    public Transform trans_FlyTarget_Money;
    public Transform trans_FlyTarget_Fruit;
    public bool isShowView_Pause = false;
    [UnityEngine.HideInInspector]
    public bool isShowScreenEnemy = false;
    //Buff时间计数器，用于礼包出现时游戏间隔
    private bool isStartTimeCounter;
    private float fCounter_TotalTime;
    private float fCounter_StartTime;

    #region 回调函数
    public System.Action action_ReviveSuccess;
    public System.Action<int /** 钱数量 */, bool /** 是否显示震动 */> action_AddMoney;
    public System.Action action_EarnLiBao;
    public Delegate_AddScore Delegate_OnAddScore;
    public System.Action<float> action_OnTimeChange;
    public System.Action action_OnShowStageTarget;
    public System.Action action_OnTriggerShowWin;
    public System.Action action_OnStartRun;
    public System.Action action_OnDoSmaller;
    public System.Action<bool> action_OnBuffStageChange_CiTie;
    public System.Action action_OnLiBaoAward_TimeOut;
    public System.Action<int> action_OnAddScoreByDistance;
    #endregion

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so instance returns null before Awake runs and after
    /// this object is destroyed.
    /// </summary>
    private static GameMainBLL_Evbelio ins = null;

    public static GameMainBLL_Evbelio instance
    {
        get
        {
            return ins;
        }
    }
    #region 属性

    /// <summary>
    /// Falls back to 0 when gameMainBLL or its uiRootBLL is missing, so callers cannot tell a
    /// missing HUD from a stage time of zero.
    /// </summary>
    public float attrStageTime {
        get {
            if (gameMainBLL != null && gameMainBLL.uiRootBLL != null) {
                return gameMainBLL.uiRootBLL.fTimeGame_stage;
            }
            return 0;
        }
    }

    /// <summary>
    /// Reads and writes the flag on RoadManager's scriptStraightManager. Every set also logs an
    /// error-level message through coutForce.
    /// </summary>
    public bool attrHaveCameraPath {
        get {
            return RoadManager.ins.scriptStraightManager.isHaveCamearPath;
        }
        set {
            dradevan.Tools.Print.coutForce("测试项，上线时不要使用！~",dradevan.Tools.Enum_Cout_Type.Error,dradevan.Tools.Enum_Author.BJ);
            RoadManager.ins.scriptStraightManager.isHaveCamearPath = value;
        }
    }
    #endregion

    void Awake()
    {
        InitAwake();
    }
    void Start()
    {
    }

    /// <summary>
    /// The timer uses realtimeSinceStartup, which ignores Time.timeScale, so the countdown keeps
    /// running while the game is paused. Example: StartCounter_ShowLiBaoItems(5) at real time 100
    /// fires on the first frame at 105 or later. The callback runs once and is then set to null, so
    /// each countdown needs a new callback. The flag is cleared even when no callback was set.
    /// </summary>
    void Update()
    {
        if (isStartTimeCounter) {
            if(UnityEngine.Time.realtimeSinceStartup - fCounter_StartTime >=  fCounter_TotalTime){
                if (action_OnLiBaoAward_TimeOut != null) {
                    action_OnLiBaoAward_TimeOut();
                    action_OnLiBaoAward_TimeOut = null;
                }
                isStartTimeCounter = false;
            }
        }
    }

    /// <summary>
    /// Calling this again before the timeout restarts the countdown from now with the new duration.
    /// </summary>
    public void StartCounter_ShowLiBaoItems(float time) {
        fCounter_TotalTime = time;
        fCounter_StartTime = UnityEngine.Time.realtimeSinceStartup;
        isStartTimeCounter = true;
    }
    void OnDestroy()
    {
        ins = null;
    }
    void InitAwake()
    {
        ins = this;
        listMissionItemName = new List<string>();
    }
    void InitStart()
    {
    }

    #region lua调用的函数
    #region 生命周期
    /// <summary>
    /// 设置任务条件达成时的回调
    /// </summary>
    public void SetMissionCallback(System.Action<int> mission)
    {
        // Every mission gets the same callback, which replaces any earlier one. A null mission
        // array only logs an error and leaves the missions unchanged.
        MissionCondition[] missions = dradevan.framework.Manager_BLL.instance.model.attrCurrentMission;
        if (missions == null)
        {
            dradevan.Tools.Print.coutForce("GameMainBLL_Evbelio:InitMissionCallback() missionData error", dradevan.Tools.Enum_Cout_Type.Error, dradevan.Tools.Enum_Author.BJ);
        }
        else
        {
            for (int i = 0; i < missions.Length; i++)
            {
                missions[i].action_MeetContition = mission;
            }
        }
    }

    public void SkipCameraPath()
    {
        gameMainBLL.SkipCameraPath();
    }

    public void GameFinish(bool isWin)
    {
        gameMainBLL.GameOver(isWin);
    }

    /// <summary>
    /// 教学关卡完成时，HUD全屏标记的检查
    /// </summary>
    public bool IsFinishTeachStage() {

        // Uses the static PlayerManager method, so it works even when the playerManager field is
        // unassigned.
        return PlayerManager.IsFinishTeachStage();
    }
    #endregion

    #region UIROOTBLL 功能


    public Transform ShowUIEffect(string name, Vector3 localPosition, Vector3 localScale) {

        return gameMainBLL.uiRootBLL.ShowUIEffect(name, localPosition, localScale);
    }
    #endregion


    #region HUD功能
    public PlayerBuff GetPlayerBuff()
    {
        return playerManager.playerBuff;
    }

    public PlayerCount GetPlayerCount()
    {
        return playerManager.playerCount;
    }
    /// <summary>
    /// Lua arrays start at 1, so the loop reads indices 1 through Count. Each value is stored as
    /// its ToString text.
    /// </summary>
    public void SetMissionItemName(LuaInterface.LuaTable table)
    {
        int iLength = table.Count;
        for (int i = 1; i <= iLength; i++)
        {
            listMissionItemName.Add(table[i].ToString());
        }
    }
    /// <summary>
    /// List.Contains does a linear, exact and case-sensitive string match.
    /// </summary>
    public bool IsMissionItem(string itemName)
    {
        return listMissionItemName.Contains(itemName);
    }
    #endregion

    #region 开场动画回调
    /// <summary>
    /// 在动画结束时调用,显示关卡目标
    /// </summary>
    public void Delegate_OnCameraPathOver() {
        // Unlike the OnStartRun callback, this one is not cleared, so it fires on every call.
        if (action_OnShowStageTarget != null) {
            action_OnShowStageTarget();
        }
    }
    /// <summary>
    ///  在动画U3D播放的时候先浮空，由lua显示目标界面的时候调用
    /// </summary>
    public void StartRun()
    {
        if (gameMainBLL != null)
        {
            gameMainBLL.GameRun(true);
            gameMainBLL.ShowHideSkipButton(false);
            gameMainBLL.EnableSkyScript(true);
        }
        if (playerManager != null)
        {
            playerManager.Start_RoleRun();
        }
        // Fired once and then set to null, so a second StartRun does not fire it again unless
        // SetGameDelegate assigns it anew.
        if (action_OnStartRun != null) {
            action_OnStartRun();
            action_OnStartRun = null;
        }
   }

    public void OnBuffStageChange_CiTie(bool isStart) {
      if(action_OnBuffStageChange_CiTie != null){
          action_OnBuffStageChange_CiTie(isStart);
      }
    }
    public void SetPlayerRigidbodyConstraints(int constraints)
    {
        // The int is cast directly to Unity's RigidbodyConstraints flags enum, so Lua must pass
        // the combined bit value. For example, 2 | 4 freezes both X and Y position.
        playerManager.rigidbody.constraints = (RigidbodyConstraints)constraints;
    }
    #endregion

    /// <summary>
    /// Switches the scene into the intro camera flight: the player camera, the sky script and all
    /// UI are turned off, and the game state is set to paused before the animator plays. StartRun
    /// later turns the sky script back on. None of the references used here are null-checked.
    /// </summary>
    public void StartCameraPath() {
        playerManager.attrPlayerCamera.enabled = false;
        gameMainBLL.EnableSkyScript(false);
        gameMainBLL.uiRootBLL.HideShow_All_UI(false);
        GodBLL.gameState = Enum_GameState.Game_UI_Pause;
        dradevan.Tools.ConstValue.isHideUI = true;
        this.gameMainBLL.scriptCameraPath.scriptCameraAnimator.Play();
    }

    #endregion

    #region cs调用的函数
    /// <summary>
    /// 销毁自身,C#调用
    /// </summary>
    public void DestroySelf()
    {
        GameObject.Destroy(this.gameObject);
    }
    public void SetPlayerDelegate(
        PlayerManager.GameOver OnGameOver,
        PlayerCount.AddTime OnAddTime,
        PlayerManager.NumberChange OnHeartChange,
        PlayerManager.FloatChange OnNengLiangChange,
        System.Action RefreshItemNum,
        PlayerCount.AddTime_KillEnemy OnAddTime_KillEnemy,
        System.Action action_OnDoSkill
        ) {
        // Each assignment replaces the previous delegate. Passing null clears that hook.
        playerManager.OnGameOver = OnGameOver;
        playerManager.playerCount.OnAddTime = OnAddTime;
        playerManager.OnHeartChange = OnHeartChange;
        playerManager.OnNengLiangChange = OnNengLiangChange;
        playerManager.Delegate_RefreshItemNum = RefreshItemNum;
        playerManager.playerCount.OnAddTime_KillEnemy = OnAddTime_KillEnemy;
        playerManager.action_OnDoSkill = action_OnDoSkill;
    }

    /// <summary>
    /// Replaces ten of the callbacks. action_ReviveSuccess and action_OnLiBaoAward_TimeOut are not
    /// set here and must be assigned through their public fields.
    /// </summary>
    public void SetGameDelegate(System.Action<int/** 钱数量 */, bool/** 是否显示震动（从底部弹出需要） */> actionAddMoney, Delegate_AddScore deleAddScore,
        System.Action<float> action_OnTimeChange,
        System.Action action_EarnLiBao,
        System.Action action_OnShowStageTarget,
        System.Action action_OnTriggerShowWin,
        System.Action action_OnStartRun,
        System.Action action_OnDoSmaller,
        System.Action<bool> action_OnBuffStageChange_CiTie,
        System.Action<int> action_OnAddScoreByDistance) {
        action_AddMoney = actionAddMoney;
        Delegate_OnAddScore = deleAddScore;
        this.action_OnTimeChange = action_OnTimeChange;
        this.action_EarnLiBao =action_EarnLiBao;
        this.action_OnShowStageTarget = action_OnShowStageTarget;
        this.action_OnTriggerShowWin = action_OnTriggerShowWin;
        this.action_OnStartRun = action_OnStartRun;
        this.action_OnDoSmaller = action_OnDoSmaller;
        this.action_OnBuffStageChange_CiTie = action_OnBuffStageChange_CiTie;
        this.action_OnAddScoreByDistance = action_OnAddScoreByDistance;
    }

    public void SetGameObject(
        Transform transTeachParent,
        GameObject objParentBuff,
        GameObject objBuffNode,
        UILabel labelPause,
        GameObject objEnergyFly,
        GameObject objEffectParent,
        Transform trans_FlyTarget_Mission,
        Transform trans_FlyTarget_Money,
        Transform trans_FlyTarget_Fruit
        ) {
        gameMainBLL.transTeachParent = transTeachParent;
        gameMainBLL.uiRootBLL.objParentBuff = objParentBuff;
        gameMainBLL.uiRootBLL.objCopyedBuff = objBuffNode;
        gameMainBLL.labelPause = labelPause;
        gameMainBLL.objEnergyFly = objEnergyFly;
        // One effect parent object serves both as the energy-fly parent transform and as
        // uiRootBLL's objParent. A null objEffectParent throws here.
        gameMainBLL.transEnergyFlyParent = objEffectParent.transform;
        gameMainBLL.uiRootBLL.objParent = objEffectParent;
        this.trans_FlyTarget_Mission = trans_FlyTarget_Mission;
        this.trans_FlyTarget_Money = trans_FlyTarget_Money;
        this.trans_FlyTarget_Fruit = trans_FlyTarget_Fruit;
    }
    #region 角色

    /// <summary>
    /// 初始化数据，主要是给playermanager成员变量赋值
    /// lua调用
    /// </summary>
    /// <param name="maxHeart">血量</param>
    /// <param name="maxEnergy">最大能量值</param>
    /// <param name="subEnergyNum">每次扣除的能量值</param>
    /// <param name="subEnergyDeltaTime">扣除能量的时间间隔</param>
    public void Init_RoleData(int maxHeart,
        int maxEnergy,
        int subEnergyNum,
        float subEnergyDeltaTime)
    {
        if (playerManager != null)
        {
            playerManager.iMaxHeart = maxHeart;
            // Current hearts are reset to the new maximum, so calling this mid-run refills health.
            playerManager.iHeart = maxHeart;
            playerManager.iMaxEnergy = maxEnergy;
            playerManager.iSubEnergyNum = subEnergyNum;
            playerManager.fSubEnergyDeltaTime = subEnergyDeltaTime;
        }
    }

    /// <summary>
    /// 升级时刷新血量
    /// </summary>
    public void Role_RefreshHP(int maxHeart) {
        if (playerManager != null) {
            playerManager.iMaxHeart = maxHeart;
            playerManager.iHeart = maxHeart;
        }
    }


    public void SetEnergyFly(Transform transTarget, Camera camera,float flyStep)
    {
        gameMainBLL.transEnergyTarget = transTarget;
        gameMainBLL.cameraUI = camera;
        // fFlyStepDelta is static, so it changes the fly step for every ItemFly, not only for this
        // level.
        dradevan.Item.ItemFly.fFlyStepDelta = flyStep;
    }
    #endregion
    public void UseItem_Skill()
    {
        if (playerManager != null)
        {
            playerManager.DoSkillShow();
        }
    }

    public void UseItem_Buff(string itemName)
    {
        BuffManager.ins.Buff_DaoJuEffect(itemName);
    }
    public void UseItem_HuDun()
    {
        if (playerManager != null)
        {
            // Shield use is ignored after game over, in teach mode, and while bJieliProcessing is
            // set. A null playerManager is also skipped silently.
            if (gameMainBLL.isGameOver)
            {
                return;
            }
            if (!(playerManager.isTeachModel || playerManager.bJieliProcessing))
            {
                playerManager.Use_XingYunShouHu_Evbelio();
            }
        }
    }

    public void Role_RefreshEffect() {
        if (playerManager != null) {
            playerManager.InitXingyun_Always();
        }
    }

    #region 获得运行的同台

    public int Role_GetRunDistance()
    {
        if (playerManager != null)
        {
            return playerManager.attrSumStraightDis;
        }
        // Returns 0 when no player exists, which reads the same as a run that has not moved.
        return 0;
    }
    #endregion

    #region 角色变大变小

    public void RoleActon_DoLarge()
    {
        playerManager.BeginDoLarger();
    }

    public void RoleAction_DoSmall()
    {
        playerManager.DoSmaller();
    }
    #endregion


    #region 暂停继续游戏
    /// <summary>
    /// 在从empty scene 回到Evbelio，调用暂停时游戏时间
    /// </summary>
    public void Pause_Time()
    {
        Times_CS.ins.Pause_Curr();
    }
    /// <summary>
    /// 在从empty scene 回到Evbelio，调用继续游戏时游戏时间
    /// </summary>
    public void Resume_Time()
    {
        Times_CS.ins.Resume_Curr();
    }

    /// <summary>
    /// 请先调用指定的暂停界面，再调用这个暂停
    /// </summary>
    public void PauseAndShowView()
    {
        // The flag keeps the Lua Click_Pause view from opening twice. This class never sets it
        // back to false.
        if (!this.isShowView_Pause)
        {
            dradevan.Tools.AppTools.CallLuaFunction(dradevan.Tools.AppTools.LuaScript_GamingBLL, "Click_Pause");
            isShowView_Pause = true;
        }
    }

    public void Pause()
    {
        gameMainBLL.Pause();
    }

    public void Resume()
    {
        // Clears the start-view flag before resuming, so the resumed game is not treated as still
        // showing the start view.
        GodBLL.isGameStartView = false;
        gameMainBLL.Resume();
    }
    #endregion

    #region 暂停继续游戏，主要是加了礼包
    public void Pause_LiBao()
    {
        GodBLL.gameState = Enum_GameState.Game_UI_Pause;
        // Uses the static GameMainBLL.instance rather than the gameMainBLL field, and sets the
        // UI-pause game state first.
        GameMainBLL.instance.PauseForced(false);
    }

    public void Resume_LiBao()
    {
        GodBLL.gameState = Enum_GameState.Game_Running;
        GodBLL.isGameStartView = false;
        // Marks the game as running and then lets GameMainBLL.instance handle its JumpDaoJiShi
        // step, instead of calling gameMainBLL.Resume.
        GameMainBLL.instance.JumpDaoJiShi();
    }
    #endregion

    #region 显示隐藏主相机
    /// <summary>
    /// 一般是打开界面的时候用到
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowHideMainCamera(bool isShow)
    {
        if (gameMainBLL != null)
        {
            gameMainBLL.mainCamera.enabled = isShow;
        }
    }
    #endregion

    #region 复活

    public void FuHuoOk()
    {
        // Only the UI steps are guarded. gameMainBLL itself must be non-null, and the game state
        // is set to running before the revive happens.
        if (gameMainBLL.uiRootBLL != null)
        {
            gameMainBLL.uiRootBLL.Close_View_JLY();
            gameMainBLL.uiRootBLL.SetShow_Time_DaoJiShi(true, true);
        }
        GodBLL.gameState = Enum_GameState.Game_Running;
        FuHuo_YuanDi();
    }

    void FuHuo_YuanDi()
    {
        // Time scale is restored to 1 before the player revives and isGameOver is cleared. The
        // revive callback then fires once and is set to null.
        GameRootBLL.SetTimeScale(1);
        playerManager.DoRevive();
        gameMainBLL.isGameOver = false;
        if (action_ReviveSuccess != null)
        {
            action_ReviveSuccess();
            action_ReviveSuccess = null;
        }
    }
    #endregion
    #endregion

    /// <summary>
    /// Score callback type: it receives the score change and the item that caused it.
    /// </summary>
    public delegate void Delegate_AddScore(int iDelta, dradevan.Item.ItemNode item);
}
