/*
 * Runs one in-game stage session as a scene singleton: Awake publishes the instance and resets
 * static flags, Start sets up UI, cameras and gesture recognition, then GameStart and GameRun
 * reset stage values and hand control to the player. LoadHero attaches callbacks to the
 * PlayerManager so game-over, energy, anger and armour changes come back here and are drawn on
 * NGUI sprites by short interpolation coroutines. Pausing saves the time scale and freezes input,
 * counters and sound, and resuming runs a countdown whose final TimesCallback(-1) restores them.
 * Gesture panels register by type in a sorted pool whose key set is pushed to the recognizer after
 * each key change, and the class also handles relay-role swapping, viewer characters, teach
 * prefabs and stage/boss timers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using dradevan.Tools;
using dradevan.framework;
using PointCloudGestureRecognizer;

public class GameMainBLL : ParentBLL
{
	/// <summary>
	/// Starting value for timePause; GameResume later sets timePause to 2 instead of reading this
	/// constant.
	/// </summary>
	const int timePauseStart = 3;
	/// <summary>
	/// Countdown length passed to Times_CS.ins.timeBegin when resuming; the label shows one more
	/// than this, so 2 displays "3".
	/// </summary>
	int timePause = timePauseStart;

	/// <summary>
	/// True from Awake until GameStart clears it, so it stays set during loading and intro.
	/// </summary>
	public bool isLockAllTrigger = true;
	/// <summary>
	/// Static, so it survives scene loads; Awake and OnDestroy both reset it to false so a new
	/// stage never starts in this state.
	/// </summary>
	public static bool isPauseAllExceptHero = false;

	public dradevan.Event.EventManager eventManager;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so instance is null between scenes; attrDrawScore
    /// checks for that.
    /// </summary>
    static GameMainBLL ins;
    public static GameMainBLL instance
    {
        get
        {
            return ins;
        }
    }

    /// <summary>
    /// Reset to Enum_ViewModel.Base in every Awake.
    /// </summary>
    public static Enum_ViewModel viewModel;
    /// <summary>
    /// Applied to the player's input when the resume countdown ends, then reset to true so later
    /// resumes enable input unless something clears it first.
    /// </summary>
    public static bool bPlayerInput_beforePause = true;

    [HideInInspector]
    public GameObject bossCamera;              //Boss摄像机
    [HideInInspector]
    public string strStageName = string.Empty;     //给服务器上传的数据准备
    public GameUIRootBLL uiRootBLL;
    [HideInInspector]
    public Encryption_int iStageMoney = new Encryption_int();    //关卡内金币的多少，要加上 国庆:  iPublicMoney 才是最后的结果
    [HideInInspector]
    public Encryption_int iStageGem = new Encryption_int();
	/// <summary>
	/// GameStart assigns OnDrawScoreMethod as this value's OnValueChange callback before zeroing
	/// it.
	/// </summary>
	public Encryption_int iStageScore = new Encryption_int();      //关卡分数，要加上 国庆:  iPublicScore 才是最后的结果
	public Enum_StageJointModel stageJointModel
	{
		get
		{
			return jointModel;
		}
	}

	/// <summary>
	/// Sum of stage score, the QTE score held in GodBLL.curEndlessData and straight distance run;
	/// returns 0 while no player is loaded. Example: score 500, QTE 120, distance 3000 gives 3620.
	/// </summary>
	public int attrEndlessScore
	{
		get
		{
            if (playerManager == null)
            {
                return 0;
            }
			return iStageScore.attrValue + GodBLL.curEndlessData.attrScoreQTE + playerManager.attrSumStraightDis;
		}
	}

	/// <summary>
	/// Applies the eCommon_ScoreBonus fraction as a multiplier and truncates through the int cast.
	/// Example: 3620 with plus 0.5 gives 5430; 333 with plus 0.5 gives 499.5, stored as 499.
	/// CheckEndlessTime saves this value.
	/// </summary>
	private int attrRealEndlessScore
	{
		get
		{
			Enum_CommonProperty enumType = Enum_CommonProperty.eCommon_ScoreBonus;
			float plus = CommonPropertyManager.GetCommonProperty(enumType);
			int realScore = (int)(attrEndlessScore * (1 + plus));
			return realScore;
		}
	}

    [HideInInspector]
    public GameObject objEnergyFly;
    [HideInInspector]
    public Transform transEnergyFlyParent;
    [HideInInspector]
    public static int iSkillCount = 0;
	public bool isMay_Entered_View = false;      //感觉自己可能进入了新手

	public Shader shaderBase;
	public Shader shaderBorder;

    [HideInInspector]
    public bool isGameOver = false;
    [HideInInspector]
    public bool isGameWin = false;
    [HideInInspector]
	public bool isRevive = false;
    [HideInInspector]
    public int iOperateSoundTime;
    [HideInInspector]
    public bool isEatLiBao;
    [HideInInspector]
    public float fPrevTimeScale;
    [HideInInspector]
    public float fStartJieLiDis = 2f;
    /// <summary>
    /// Distance ahead of the current player, along its forward axis, at which CreateTheRoleInGame
    /// places the relay role.
    /// </summary>
    [HideInInspector]
    public float fJieLi_CreateRoleDis = 16f;

	/// <summary>
	/// Ignores all recognizer events while GodBLL.isPause is set. InProgress redraws the trail,
	/// Ready clears it, Complete dispatches to the waiting panels; any other state is ignored.
	/// </summary>
	private void OnGesture(PointCloudGesture gesture)
	{
		if(GodBLL.isPause == true)
		{
			return;
		}
		switch (gesture.State)
		{
			case GestureRecognitionState.InProgress: //进行中
				OnGestureProgress(gesture);
				break;
			case GestureRecognitionState.Ready: //开始
				mLine.SetVertexCount(0);
				break;
			case GestureRecognitionState.Complete://完成
				OnGestureOK(gesture);
				break;
		}
	}

	/// <summary>
	/// The vertex count is set first so indices 0 to Count-1 are valid. Each raw screen point goes
	/// through the UI camera into world space, and z is forced to 0.1 so every vertex sits on one
	/// plane.
	/// </summary>
	void OnGestureProgress(PointCloudGesture gesture)
	{
		mLine.SetVertexCount(gesture.RawPoints.Count);
		for (var i = 0; i < gesture.RawPoints.Count; i++)
		{
			Vector2 v2 = gesture.RawPoints[i].Position;
			Vector3 v3 = cameraUI.ScreenToWorldPoint(v2);
			v3.z = 0.1f;
			mLine.SetPosition(i, v3);
		}
	}

	/// <summary>
	/// Clears the trail, then copies every panel waiting on the recognised type before removing
	/// that type's entry, so all of them still get OnGestureOK even though the pool entry is gone.
	/// Several panels of the same type all complete from one stroke.
	/// </summary>
	void OnGestureOK(PointCloudGesture gesture)
	{
		mLine.SetVertexCount(0);
		Enum_GestureType2015 myType = gesture.eGestureType2015.eMyType;
		List<dradevan.Item.GesturePanel> lstGes = new List<dradevan.Item.GesturePanel>();
		for (int i = 0; i < lstGestureInRunning[myType].Count; i++)
		{
			lstGes.Add(lstGestureInRunning[myType][i]);
		}
		lstGestureInRunning.Remove(myType);
		// Republished after removal so the recognizer's lstGestureInRunning_ no longer includes
		// the consumed type.
		theRecognizer.lstGestureInRunning_ = lstGestureInRunning.Keys;
		if (lstGes != null)
		{
			for (int i = 0; i < lstGes.Count; i++)//此时，多个同类型手势收到了同一个消息
			{
				lstGes[i].OnGestureOK();
			}
		}
	}

	/// <summary>
	/// Maps each gesture type to the panels waiting for it. AddGestureToPool creates a key on the
	/// first panel of a type, and DetachGestureFromPool and OnGestureOK remove it. Its Keys
	/// collection is reassigned to the recognizer after each key change.
	/// </summary>
	SortedList<Enum_GestureType2015, List<dradevan.Item.GesturePanel>> lstGestureInRunning = new SortedList<Enum_GestureType2015, List<dradevan.Item.GesturePanel>>();

	/// <summary>
	/// Called once from Start. It subscribes OnGesture and leaves the recognizer object inactive
	/// until BeginGesture turns it on. If no recognizer is assigned, it logs and does nothing.
	/// </summary>
	void GestureInit()
	{
		if (theRecognizer == null)
		{
			ConstTools.LogError("出错了哦");
			return;
		}
		theRecognizer.OnGesture += OnGesture;
		theRecognizer.gameObject.SetActive(false);
		theRecognizer.lstGestureInRunning_ = lstGestureInRunning.Keys;
	}

	public void ActiveGesture(bool bActive)
	{
		theRecognizer.gameObject.SetActive(bActive);
	}

	/// <summary>
	/// Paired with EndGesture: both set bGestureProcessing, toggle the recognizer object and
	/// forward the same transition to playerManager.
	/// </summary>
	public void BeginGesture()
	{
		bGestureProcessing = true;
		ActiveGesture(true);
		playerManager.BeginGesture();
	}

	public void EndGesture()
	{
		bGestureProcessing = false;
		ActiveGesture(false);
		playerManager.EndGesture();
	}

	/// <summary>
	/// Appends without checking for an existing entry, then republishes the key set so the
	/// recognizer sees a newly added type.
	/// </summary>
	public void AddGestureToPool(dradevan.Item.GesturePanel newGesture)
	{
		Enum_GestureType2015 myType = newGesture.eGestureType;
		if (!lstGestureInRunning.ContainsKey(myType))
		{
			lstGestureInRunning[myType] = new List<dradevan.Item.GesturePanel>();
		}
		lstGestureInRunning[myType].Add(newGesture);
		theRecognizer.lstGestureInRunning_ = lstGestureInRunning.Keys;
	}
	/// <summary>
	/// Logs and returns when the type is absent or its list is already empty. The key set is
	/// republished only when the last panel of a type leaves and the key is removed.
	/// </summary>
	public void DetachGestureFromPool(dradevan.Item.GesturePanel ges)
	{
		Enum_GestureType2015 myType = ges.eGestureType;
		if (!lstGestureInRunning.ContainsKey(myType) || lstGestureInRunning[myType].Count == 0)
		{
			ConstTools.LogError("已经脱离关系了，不对啊！");
			return;
		}
		lstGestureInRunning[myType].Remove(ges);
		if (lstGestureInRunning[myType].Count == 0)
		{
			lstGestureInRunning.Remove(myType);
			theRecognizer.lstGestureInRunning_ = lstGestureInRunning.Keys;
		}
	}

	public PointCloudRegognizer theRecognizer;
	public LineRenderer mLine;
	[HideInInspector]
	public bool bGestureProcessing = false;
	
	public List<PointCloudGestureTemplate> Templates;

	/// <summary>
	/// Runs before Start, so the instance and static flags are in place before other objects' Start
	/// methods can reach them. It also saves the currently selected hero and form to PlayerPrefs
	/// straight away.
	/// </summary>
	void Awake()
	{
		ins = this;
		isPauseAllExceptHero = false;
		viewModel = Enum_ViewModel.Base;
        // isBreak treats iDaoJuState 2 as blocking, so resetting it to 1 lets input gates open in
        // the new stage.
        ConstValue.iDaoJuState = 1;
		isLockAllTrigger = true;

        PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeyUseHero.ToString(), (int)GodBLL.roleType_NSNS);
        PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeyUseForm.ToString(), (int)GodBLL.formType_NSNS);
        PlayerPrefs.Save();
	}

    /// <summary>
    /// Order matters: base.Start runs first, then stage flags, then Init resets UI, the managers
    /// are reparented under the base view, the boss camera is created inactive, cull distances are
    /// set and gestures are wired last.
    /// </summary>
    protected override void Start()
    {
        ConstValue.iMainMenu = 1;
        base.Start();

        ConstValue.isInStage = true;     //进入关卡
        ConstValue.isScreenTouch = false;     //设置 屏幕触控开关 关闭

        Init();

        roadManager.transform.parent = objBaseViewParent.transform;
        itemManager.transform.parent = objBaseViewParent.transform;

        // The boss camera is loaded from the "God" pool as a child of this object and kept
        // inactive until needed.
        Transform getBossCamera = ObjectManager.LoadPrefab("God", "BossCamera", transform);
        bossCamera = getBossCamera.gameObject;
        bossCamera.SetActive(false);

        SetCameraDistance();
		GestureInit();
	}

	/// <summary>
	/// Chooses strStageName and the teach flag from ConstValue.enumLoadStageMode, then calls the
	/// two-argument LoadStage overload with the Base view model. Teach mode is always on for stage
	/// 0, on for stage 1 until PlayerManager.IsFinishTeachStage is true, and on for stage 101 until
	/// IsFinishBrainTeach is true.
	/// </summary>
	public void LoadStage()
	{
		UnityEngine.Debug.Log(string.Format("<color=red>Stage index is {0}, mode is {1}</color>", ConstValue.iStageIndex, ConstValue.enumLoadStageMode.ToString()));
		int stageIndexNum = 0;
		if (ConstValue.enumLoadStageMode == Enum_StageMode.无尽模式)
		{
			strStageName = "Stage_Endless";
            GodBLL.curEndlessData.Reset();
			ConstValue.isTeachModel = false;

            stageIndexNum = 999;
        }
        else if (ConstValue.enumLoadStageMode == Enum_StageMode.欢乐无尽)
        {
            ConstValue.isHappyEndless = true;
            strStageName = "Stage_HuanLe";
            GodBLL.curEndlessData.Reset();
			ConstValue.isTeachModel = false;

            stageIndexNum = 998;
        }
		else if (ConstValue.enumLoadStageMode == Enum_StageMode.寻宝模式)
		{
			// Example: iStageIndex 3 gives "Xunbao_3".
			strStageName = "Xunbao_" + ConstValue.iStageIndex;
            stageIndexNum = ConstValue.iStageIndex;
            ConstValue.isTeachModel = false;
		}
		else if (ConstValue.enumLoadStageMode == Enum_StageMode.手势模式)
		{
			strStageName = "Stage_Gesture";
			stageIndexNum = 997;
			ConstValue.isTeachModel = false;
		}
		else
		{
			// Example: iStageIndex 12 gives "Stage_12"; stages 0, 1 and 101 then go through the
			// teach checks below.
			strStageName = "Stage_" + ConstValue.iStageIndex;
			Print.cout("Load stage: " + strStageName, Enum_Cout_Type.Info, Enum_Author.BJ, "yellow");
			if (ConstValue.iStageIndex == 0)
			{
				ConstValue.isTeachModel = true;
			}
			else if (ConstValue.iStageIndex == 1 && !PlayerManager.IsFinishTeachStage())
			{
				ConstValue.isTeachModel = true;
			}
			else if (ConstValue.iStageIndex == 101 && !PlayerManager.IsFinishBrainTeach())
			{
				ConstValue.isTeachModel = true;
			}
			else
			{
				ConstValue.isTeachModel = false;
			}
            
            stageIndexNum = ConstValue.iStageIndex;
        }
		
        LoadStage(strStageName, Enum_ViewModel.Base);
	}

    /// <summary>
    /// QTE_LoadView runs whenever uiRootBLL is assigned, but the root object is only activated when
    /// GodBLL.instance.isNSNS is set.
    /// </summary>
    public void LoadGameUIRoot()
    {
        if (uiRootBLL != null)
        {
            if (GodBLL.instance.isNSNS)
            {
                uiRootBLL.gameObject.SetActive(true);
            }

            uiRootBLL.QTE_LoadView();
        }
    }

    public void LoadRes()
    {

    }

    /// <summary>
    /// Per-layer cull distances on the main camera, with the player layer nearest at 50 and the sky
    /// farthest at 170. Unity's layerCullDistances getter returns a copy, so the edited array must
    /// be assigned back at the end.
    /// </summary>
    void SetCameraDistance()
    {
        Camera mainCamera = Camera.main;
        float[] layerCullDistances = mainCamera.layerCullDistances;
        int itemLayer = LayerMask.NameToLayer("Item");
        int itemLayer_far = LayerMask.NameToLayer("ItemFar");
        int roadLayer = LayerMask.NameToLayer("Road");
        int skyLayer = LayerMask.NameToLayer("Sky");
        int effectLayer = LayerMask.NameToLayer("Effect");
        int playerLayer = LayerMask.NameToLayer("Player");
        layerCullDistances[itemLayer] = 120;
        layerCullDistances[itemLayer_far] = 140;
        layerCullDistances[roadLayer] = 120;
        layerCullDistances[skyLayer] = 170;
        layerCullDistances[effectLayer] = 110;
		layerCullDistances[playerLayer] = 50;
		mainCamera.layerCullDistances = layerCullDistances;
    }

    /// <summary>
    /// Resets the win and over flags. The pause state is made to match GodBLL.isForcePause, the
    /// energy fill is set to 0 and the skill label to "0%". The anger sprite is cached from
    /// objSkill_rb1 only when it is assigned, and the skill button and hurt number are hidden.
    /// </summary>
    public void Init()
    {
		isGameWin = false;
		isGameOver = false;
        GodBLL.isPause = GodBLL.isForcePause;

        spriteEnergy.fillAmount = 0.0f;

        if (objSkill_rb1)
        {
            spriteAnger = objSkill_rb1.GetComponent<UISprite>();
        }

        labelSkill.text = "0%";

        objSkill_rb.SetActive(false);

        GodBLL.ResetItemGroupDataState();

        InitHpPos();
    }

    /// <summary>
    /// For the Base win type, iParam1 is the bar's goal unless it is about zero, in which case
    /// stageDistance is used; it only redraws while uiRootBLL.isMayActive. Example: iParam1 0 and
    /// stageDistance 2000 give a goal of 2000. The Distance type always redraws, without passing
    /// uiRootBLL.
    /// </summary>
    void UpdateStageProgress()
    {

        if (scriptProgressBar != null)
        {
            float paramValue = iParam1;
            switch (winType)
            {
                case Enum_WinType.Base:
                    if (paramValue <= 0.00001f)
                    {
                        paramValue = stageDistance;
                    }
                    if (uiRootBLL.isMayActive)
                    {
                        scriptProgressBar.UpdatePrtgressBar(paramValue, playerManager.attrSumStraightDis, uiRootBLL);
                    }
                    break;
                case Enum_WinType.Distance:
                    scriptProgressBar.UpdatePrtgressBar(paramValue, playerManager.attrSumStraightDis);
                    break;
            }

        }
    }
    /// <summary>
    /// iParam1 is the goal for Distance and TotalKillEnemy, but for EarnItem and KillEnemyNum it
    /// selects the item or enemy and iParam2 is the required count. Example: EarnItem with iParam1
    /// 5 and iParam2 10 calls ShowWin once GetItemNum(5) reaches 10.
    /// </summary>
    void CheckWinCondition()
    {
		if (playerManager == null)
		{
			return;
		}
        switch (winType)
        {
            case Enum_WinType.Distance:
                if (playerManager.attrSumStraightDis >= iParam1)
                {
                    playerManager.ShowWin();
                }
                break;
            case Enum_WinType.EarnItem:
                if (playerManager.playerCount.GetItemNum(iParam1) >= iParam2)
                {
                    playerManager.ShowWin();
                }
                break;
            case Enum_WinType.KillEnemyNum:
                if (playerManager.playerCount.GetKillEnemyNum(iParam1) >= iParam2)
                {
                    playerManager.ShowWin();
                }
                break;
            case Enum_WinType.TotalKillEnemy:
                if (playerManager.playerCount.GetTotalKillEnemyNum() >= iParam1)
                {
                    playerManager.ShowWin();
                }
                break;
        }
    }

    /// <summary>
    /// Skips the isBreak gate that Pause goes through.
    /// </summary>
    public void PauseForced(bool showPauseUI)
    {
        GamePauseForced(showPauseUI);
    }

    /// <summary>
    /// Only pauses with a loaded player and outside the start view. It sets showQuitMessage before
    /// GamePause, which can still refuse when isBreak is true.
    /// </summary>
    public void Pause()
    {
        if (playerManager != null)
        {
            if (!GodBLL.isGameStartView)
            {
                GodBLL.showQuitMessage = true;
                GamePause(true);
            }
        }
    }

    /// <summary>
    /// Only starts the resume countdown; the actual unpause happens when TimesCallback receives a
    /// negative value.
    /// </summary>
    public void Resume()
    {
        if (playerManager != null)
        {
            GameResume();
        }
    }

    /// <summary>
    /// The static singletons are nulled so the next scene's objects register fresh. The time scale
    /// goes back to 1 because a pause or dialog may have left it at 0.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        //若有特效。玩家继续复活前为了剩余粒子显示，将玩家状态设置成 销毁PlayerPreffab了，则报错
        CancelInvoke();
		// 是为了场景切换
		dradevan.Road.RoadManager.ins = null;
		dradevan.Item.ItemManager.ins = null;
		PlayerManager.ins = null;
		ins = null;
        dradevan.Event.EventManager.ins = null;

        isPauseAllExceptHero = false;

        Time.timeScale = 1.0f;

        if (uiRootBLL != null)
        {
            uiRootBLL.Stop_TimeGame_Curr();
        }
    }

    /// <summary>
    /// Records the entry time for CheckEndlessTime, zeroes stage money, gem and score, remembers
    /// the star total and unlocks triggers. When the straight manager has a camera path, GameRun is
    /// not called here and the role is not started; otherwise both happen immediately.
    /// </summary>
    public void GameStart()
    {
        if (ConstValue.attrStageMode == Enum_StageMode.无尽模式)
        {
            timeEnterEndlessMode = System.DateTime.Now;
        }

        iStageMoney.attrValue = 0;      //进入关卡，金币值重置为0
        iStageGem.attrValue = 0;
        iStageScore.OnValueChange = OnDrawScoreMethod;
		iStageScore.attrValue = 0;      //进入关卡，关卡分数重置为0

        ConstValue.iStarPreviousNum = ConstValue.starGetAll;     //记录进入此关卡获得的星星数 以便结算时看看星星数是否增加了

		isLockAllTrigger = false;
        if (Times_CS.ins != null)
        {
            Times_CS.ins.ResetState();
        }
        if (GodBLL.missionData != null && GodBLL.instance.isNSNS)
        {
            GodBLL.missionData.ResetNoAddUpMissionData();
        }
        
        ConstValue.isHideUI = false;

        if (ConstValue.isTeachModel)
        {
            
        }
        else if (ConstValue.isEndless || ConstValue.enumLoadStageMode == Enum_StageMode.无尽模式)
        {
            TimeCounter.ResumeAllCounter();
        }
        if (roadManager.scriptStraightManager.isHaveCamearPath)
        {

        }
        else
        {
            GameRun(false);
            PlayerManager.ins.Start_RoleRun();
		}
	}

	/// <summary>
	/// Ends the camera path, enables input and zeroes the straight distance. It then shows the UI,
	/// sets the running state, resumes counters and routes OnRoleLost to
	/// LoadOverView_GuanQia_WuJin. The ChongCi UI is initialised, and the HuanLe UI is shown only
	/// in 欢乐无尽 mode.
	/// </summary>
	public void GameRun(bool changeCameraState)
    {
        isEatLiBao = false;    //进入游戏 还没有吃过礼包 置为 false

		playerManager.attrPlayerCamera.OnCameraPathFinish(changeCameraState);
        playerManager.SetPlayerInput(true);
        
        // Zeroed here so progress, win distance and endless score measure from the moment play
        // starts.
        playerManager.attrSumStraightDis = 0;
        
        uiRootBLL.HideShow_All_UI(true);
        
        GodBLL.gameState = Enum_GameState.Game_Running;
        ConstValue.isHideUI = false;    //剧情动画播放完毕 重新改成false
        
        TimeCounter.ResumeAllCounter();
        playerManager.OnRoleLost = LoadOverView_GuanQia_WuJin;

        uiRootBLL.Set_GameTime_Curr();
        //没忍住，加了这么一步
        uiRootBLL.InitChongCi();

        if (ConstValue.attrStageMode == Enum_StageMode.欢乐无尽)
        {
            uiRootBLL.SetShouHide_HuanLe(true);
        }
        else
        {
            uiRootBLL.SetShouHide_HuanLe(false);
        }
    }

    protected System.DateTime timeEnterEndlessMode;
	/// <summary>
	/// Only acts in 无尽模式. When cloud verification is on, distance is capped at 32 per second since
	/// GameStart plus 160. Example: 60 s allows 2080, so a distance of 2500 blocks the upload. If
	/// allowed, the bonus-adjusted score is saved.
	/// </summary>
	public void CheckEndlessTime()
	{
		if (ConstValue.attrStageMode != Enum_StageMode.无尽模式)
		{
			return;
		}
		ConstValue.isAbleUploadEndlessData = true;
		if (ConstValue.cloudData.isVerificationEndlessData)
		{
			TimeSpan span = DateTime.Now - timeEnterEndlessMode;  
			int enterSeconds = (int)span.TotalSeconds;
			int maxDistance = (int)(enterSeconds * 32 + 160);
			if (playerManager != null && playerManager.attrSumStraightDis > maxDistance)
			{
				ConstValue.isAbleUploadEndlessData = false;
			}
		}
		if (ConstValue.isAbleUploadEndlessData)
		{
			GodBLL.instance.SaveHighScore(attrRealEndlessScore);
		}
	}

	PlayerManager playerJieli;
	/// <summary>
	/// Looks up the bundle name in a Lua table by role index, loads its materials so their shaders
	/// can be reset, then instantiates the role under this object at (0, 10, -90). It wires the
	/// main camera into the PlayerCamera, adds a PlayerCount and connects the callbacks.
	/// </summary>
	public PlayerManager LoadHero(int type)
    {
        LuaInterface.LuaTable tableAssetBundleName = AppTools.GetLuaTable("GameData.Name_Assetbundle_Role");
        string strAssetBundleName = tableAssetBundleName[Manager_BLL.instance.model.attrRoleIndex].ToString();

        AssetBundle ab = Manager_Memory.instance.AddRes(strAssetBundleName);
        UnityEngine.Object[] loadObjs = ab.LoadAll(typeof(Material));   //材质也加载进来
		AppTools.ResetMaterialShader(loadObjs);
		
        GameObject gameObject = AppTools.CreateObjectFromBundle(strAssetBundleName, true);
        gameObject.transform.parent = transform;      
        gameObject.transform.localPosition = new Vector3(0f, 10f, -90f);
        gameObject.transform.localScale = Vector3.one;       //不用担心控制角色大小 伤害值也有改变
        Transform trans = gameObject.transform;
        if (trans == null)
        {
            return null;
        }
        trans.name = strAssetBundleName;      //此处我改变了名字

        PlayerCamera cam = trans.GetComponent<PlayerCamera>();
        if (cam)
        {
            cam.cameraObject = mainCamera.gameObject;    //在角色身上加载了摄像机脚本组件 并设置了摄像机
        }

        playerManager = trans.GetComponent<PlayerManager>();        //仔细检查可知。并判断是设置角色属性。如 伤害值
        playerManager.playerCount = playerManager.gameObject.AddComponent<PlayerCount>();

        // The callbacks below are attached to PlayerManager.ins, which is the newly loaded player
        // only when ins was still null.
        if (PlayerManager.ins == null)
        {
            PlayerManager.ins = playerManager;
        }
        PlayerManager.ins.OnGameOver = GameOver;
        PlayerManager.ins.OnNengLiangChange = NengLiangChange;
        PlayerManager.ins.OnAngerChange = OnAngerChange;
        PlayerManager.ins.OnHeroEquipArmor = OnHeroEquipArmor;
        PlayerManager.ins.playerCount.OnAddTime = OnAddTime;
        PlayerManager.ins.OnHeartChange = OnHeartChange;
        PlayerManager.ins.BeginBuff = uiRootBLL.BeginBuff;
		PlayerManager.ins.ShowCombat = uiRootBLL.DrawCombat;

        // Shares the player and this object with GameMainBLL_Evbelio when that singleton exists.
        if (GameMainBLL_Evbelio.instance != null)
        {
            GameMainBLL_Evbelio.instance.playerManager = playerManager;
            GameMainBLL_Evbelio.instance.gameMainBLL = this;
        }
		return playerManager;
	}

    /// <summary>
    /// Shared gate for skill clicks and GamePause. It is true during BigLoading, while paused,
    /// after win or game over, when iDaoJuState is 2, or while the UI is hidden.
    /// </summary>
    public bool isBreak()
    {
        if (GodBLL.gameState == Enum_GameState.BigLoading)
        {
            return true;
        }
        else if (GodBLL.isPause || isGameOver || isGameWin || ConstValue.iDaoJuState == 2 || ConstValue.isHideUI)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Uses the skill only when anger has reached PlayerManager.iMaxAnger. ClickSkill2 skips that
    /// check and passes isDaoju through.
    /// </summary>
    public void ClickSkill()
    {
        if (isBreak())
        {
            return;
        }
        if (PlayerManager.ins.dead)
        {
            return;
        }

        if (playerManager && playerManager.angerValue >= PlayerManager.iMaxAnger)
        {
            playerManager.UseSkill(false);
        }
    }

    public void ClickSkill2(bool isDaoju)
    {
        if (isBreak())
        {
            return;
        }
        if (PlayerManager.ins.dead)
        {
            return;
        }
        if (playerManager)
        {
            playerManager.UseSkill(isDaoju);
        }
    }

    /// <summary>
    /// Both overloads ignore max and delta; AddSkillValue divides by PlayerManager.ins.iMaxEnergy
    /// itself.
    /// </summary>
    public void NengLiangChange(int current, int max, int delta)
    {
        AddSkillValue(current);
    }

    public void NengLiangChange(float current, float max, int delta)
    {
        AddSkillValue(current);
    }

    /// <summary>
    /// Stops the current game timer and sets the matching flag, which makes isBreak true. The root
    /// is torn down after 0.1 s on a win and after 1 s on a loss.
    /// </summary>
    public void GameOver(bool isWin)
    {
		uiRootBLL.Pause_TimeGame_Curr();
		
		if (isWin)
		{
			isGameWin = true;
			StartCoroutine(FailOrWinViewDelay(0.1f));
		}
		else
		{
			isGameOver = true;
			StartCoroutine(FailOrWinViewDelay(1f));
			
		}
    }

    public void OnHeartChange(int currHeart, int maxHP, int delta)
    {

        
    }

    /// <summary>
    /// Rewinds any UITweener and hides the object; ResetTweenOnly leaves the active state alone.
    /// </summary>
    public void ResetTween(GameObject obj)
    {
		UITweener tween = obj.GetComponent<UITweener>();
		if (tween != null)
		{
			tween.ResetToBeginning();
		}
        obj.SetActive(false);
    }

    public void ResetTweenOnly(GameObject obj)
    {
        UITweener tween = obj.GetComponent<UITweener>();
        if (tween != null)
        {
            tween.ResetToBeginning();
        }
    }


    public GameObject objHurtNum;
    public UILabel labelHurtNum;
    public TweenPosition tweenHurtNum;
    public UILabel labelSkill;
    public UISprite spriteEnergy;
    private UISprite spriteAnger;
    //伤害UI
    void InitHpPos()
    {
        objHurtNum.SetActive(false);
    }

    /// <summary>
    /// Rounded seconds from the stage counter, the same as stageTime. Mathf.RoundToInt sends halves
    /// to the even integer, so 12.5 s reads as 12; attrStageTime_float keeps the fraction.
    /// </summary>
    public int attrStageTime
    {
        get
        {
			return Mathf.RoundToInt(TimeCounter.GetTakenTime(iKeyStageTime));
        }
    }

	public float attrStageTime_float
	{
		get
		{
			return TimeCounter.GetTakenTime(iKeyStageTime);
		}
	}

    /// <summary>
    /// 玩家吃到道具
    /// </summary>
    public void OnAddTime(int iType, object changeTypeEnum)
    {
        // iType is treated as an Enum_CountChangeType. Only EatItemNum acts, unboxing
        // changeTypeEnum as int, so it must hold a boxed int or an int-based enum.
        Enum_CountChangeType enumType = (Enum_CountChangeType)iType;
        switch (enumType)
        {
            case Enum_CountChangeType.PlayerAction:

                break;
            case Enum_CountChangeType.EatItemNum:

                PlayerEatItem((dradevan.Item.Enum_ItemID)(int)changeTypeEnum);

                break;
            case Enum_CountChangeType.KillEnemy:

                break;
            case Enum_CountChangeType.PlayerDead:

                break;
            case Enum_CountChangeType.PlayerRevive:

                break;
            case Enum_CountChangeType.PlayerSkill:

                break;
            default:
                break;
        }
        
    }

    void PlayerAction()
    {
    }

    void PlayerEatItem(dradevan.Item.Enum_ItemID itemID)
    {
    }

	/// <summary>
	/// The first failure outside teach mode, while the KeyGameFailFirst PlayerPrefs key is absent,
	/// runs the revive teach; otherwise the fail panel appears directly.
	/// </summary>
	IEnumerator LoadFailTeach()
	{
		bool bTeached = PlayerPrefs.HasKey(Enum_PlayerPrefsKey.KeyGameFailFirst.ToString());
		if (!bTeached && ConstValue.isTeachModel == false)
		{
			yield return StartCoroutine(FailView_Teach());
		}
		else
		{
			ConstValue.isWinOrFail = false;
			Transform failUI = ConstTools.NewPrefab(Enum_PrefabName.GameFailUiRoot.ToString(), Enum_PrefabType.UI, Enum_PrefabType.UI.ToString()); // 失败提示面板
		}
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so a time scale of 0 holds this until time runs again.
	/// </summary>
	IEnumerator FailOrWinViewDelay(float delay)
	{
		yield return new WaitForSeconds(delay);

		Destroy(GameRootBLL.ins.transform.gameObject);
	}

    /// <summary>
    /// Polls each frame while the time scale is 0; QuitDialog resets it to 1. Then one Revive item
    /// is granted, the fail panel is shown and the key is saved so LoadFailTeach takes the direct
    /// path next time.
    /// </summary>
    IEnumerator FailView_Teach()
	{

        instance.LoadTeachDialog(Enum_TeachDialogType.Revive);
		while(Time.timeScale == 0)
		{
			yield return 1;
		}
		GodBLL.publicData.ChangeItemNum(dradevan.Item.Enum_ItemID.Revive, 1);
		ConstValue.isWinOrFail = false;
		Transform failUI = ConstTools.NewPrefab(Enum_PrefabName.GameFailUiRoot.ToString(), Enum_PrefabType.UI, Enum_PrefabType.UI.ToString()); // 失败提示面板
		PlayerPrefs.SetString(Enum_PlayerPrefsKey.KeyGameFailFirst.ToString(), Enum_TeachGroup.Revive.ToString());
		PlayerPrefs.Save();
	}

    /// <summary>
    /// Starts the resume countdown and then fires the final callback at once, so the game unpauses
    /// without waiting for the count.
    /// </summary>
    public void JumpDaoJiShi()
    {

        Resume();
        TimesCallback(-1); 
    }

    /// <summary>
    /// Returns when no player exists. fPrevTimeScale is saved only when not already paused, so a
    /// second pause cannot overwrite it with 0. Everything that runs during play is then frozen:
    /// time scale, input, the player component, counters, ChongCi UI and sound.
    /// </summary>
    public void GamePauseForced(bool showPause)
    {
        Debug.Log("----GamePause---time--------" + Time.time + "    Time.timeScale: " + Time.timeScale);
        Debug.Log("GodBLL.isPause: " + GodBLL.isPause);

        if (PlayerManager.ins == null)
        {
            return;
        }

        Debug.Log("fPrevTimeScale: " + fPrevTimeScale + "  GodBLL.isPause: " + GodBLL.isPause);
        if (!GodBLL.isPause)
        {
            fPrevTimeScale = Time.timeScale;
        }
        Debug.Log("fPrevTimeScale: " + fPrevTimeScale);

        uiRootBLL.QTE_PauseHideView();
        uiRootBLL.objEndlessCountDown.SetActive(false);

        GameRootBLL.SetTimeScale(0);

        //若有特效。玩家继续复活前为了剩余粒子显示，将玩家状态设置成 销毁PlayerPreffab了，则报错
        playerManager.SetPlayerInput(false);
        GodBLL.isPause = true;
        playerManager.enabled = false;

        TimeCounter.PauseAllCounter();
        uiRootBLL.objChongCi.SetActive(false);

        SoundManager.PauseSoundEffect();
    }

    /// <summary>
    /// 与GamePauseForced的区别在于，隐藏相关按钮
    /// </summary>
    public void StartShowView()
    {
        if (ConstValue.isTeachModel || ConstValue.isEndless)
        {
            return;
        }

        fPrevTimeScale = Time.timeScale;
        GameRootBLL.SetTimeScale(0);

        //若有特效。玩家继续复活前为了剩余粒子显示，将玩家状态设置成 销毁PlayerPreffab了，则报错
        playerManager.SetPlayerInput(false);
        GodBLL.isPause = true;
        playerManager.enabled = false;

        TimeCounter.PauseAllCounter();

        Transform trans = ConstTools.NewPrefab(Enum_PrefabName.GameStartPauseUiRoot.ToString(), Enum_PrefabType.UI, Enum_PrefabType.UI.ToString());
    }

    
    private void GamePause(bool showPause)
    {
        if (isBreak())
        {
            return;
        }
        GamePauseForced(showPause);
    }

    /// <summary>
    /// Shows the countdown label, asks Times_CS for a count of timePause and displays timePause +
    /// 1, so "3" appears first.
    /// </summary>
    private void GameResume()
    {
        labelPause.gameObject.SetActive(true);
        timePause = 2;
        if (Times_CS.ins != null)
        {
            Times_CS.ins.timeBegin(1, timePause);
        }
        labelPause.text = (timePause + 1).ToString();
        labelPause.MakePixelPerfect();
    }
    public UILabel labelPause;
    /// <summary>
    /// Non-negative ticks only relabel: tt 1 shows "2", tt 0 shows "1". A negative tt undoes
    /// GamePauseForced step by step. The saved time scale is restored only when above 0.001, else 1
    /// is used, so resuming after a pause saved at 0 never leaves the game frozen.
    /// </summary>
    public void TimesCallback(int tt)
    {
        if (tt >= 0)
        {
            labelPause.text = (tt + 1).ToString();
            labelPause.MakePixelPerfect();
        }
        else
        {
            Debug.Log("------倒计时完成--------ttttttttttttt: " + tt);
            TimeCounter.ResumeAllCounter();

            labelPause.gameObject.SetActive(false);

            GodBLL.isPause = false;
            if (playerManager)
            {
				playerManager.enabled = true;
                playerManager.SetPlayerInput(bPlayerInput_beforePause);
                bPlayerInput_beforePause = true;
            }
            GodBLL.isForcePause = false;        //不继续复活 时间结束 Time.timeScale = 1f; 与 不继续复活 点击后 Time.timeScale = 1f; 对应
            if (fPrevTimeScale > 0.001f)
            {
                GameRootBLL.SetTimeScale(fPrevTimeScale);
            }
            else
            {
                GameRootBLL.SetTimeScale(1);
            }
            SoundManager.ResumeSoundEffect();
            
            GodBLL.showQuitMessage = false;

            uiRootBLL.QTE_ResumeView();

            if (Times_CS.ins != null)
            {
                Times_CS.ins.SetGameTime_2();
            }
        }
    }

    /// <summary>
    /// Target fill is current over iMaxEnergy. Example: 30 of 120 gives 0.25. The start value is
    /// read from the current fill and the step is zeroed, so a change during an animation restarts
    /// it from where the bar is; only one coroutine chain is started.
    /// </summary>
    public void AddSkillValue(float curr)
    {
        float value = curr / PlayerManager.ins.iMaxEnergy;

		fTargetEnergyValue = value;
		fStartEnergyValue = spriteEnergy.fillAmount;
		if (!isEnergyChange)
		{
			StartCoroutine(UpdateEnergy());
		}
		isEnergyChange = true;
		fEnergyStep = 0.0f;
    }

    /// <summary>
    /// Setter-only. Assigning true calls OnDrawScore when an instance and handler exist; false does
    /// nothing.
    /// </summary>
    public static bool attrDrawScore
    {
        set
        {
            if (instance == null)
            {
                return;
            }
            if (value && instance.OnDrawScore != null)
            {
                instance.OnDrawScore();
            }
        }
    }

    public void OnDrawScoreMethod()
    {
        attrDrawScore = true;
    }
    
    public delegate void DrawScore();
    public DrawScore OnDrawScore;

    public GameObject objIconShop;

    [HideInInspector]
	public float fTargetEnergyValue = 0;
    [HideInInspector]
	public float fStartEnergyValue = 0;

	float fEnergyStep = 0.0f;
	bool isEnergyChange = false;
	/// <summary>
	/// Each link waits 0.03 s, advances the step by 0.1 and starts the next link until the step
	/// reaches 1, so a change takes about ten links. Mathf.Lerp clamps t, so the fill never
	/// overshoots the target.
	/// </summary>
	IEnumerator UpdateEnergy()
	{
		yield return new WaitForSeconds(0.03f);
		if (isEnergyChange)
		{
			fEnergyStep += 0.1f;
			float temp = Mathf.Lerp(fStartEnergyValue, fTargetEnergyValue, fEnergyStep);
			spriteEnergy.fillAmount = temp;
			if (fEnergyStep >= 1)
			{
				isEnergyChange = false;
			}
			else
			{
				StartCoroutine(UpdateEnergy());
			}
		}
	}

	float fTargetAngerValue = 0;
	float fStartAngerValue = 0;
	/// <summary>
	/// Target fill is num over PlayerManager.iMaxAnger. In teach mode, or when changeDirectly is
	/// set, the fill jumps at once and the skill UI updates immediately. Otherwise it animates like
	/// the energy bar. With showInfo, the delta is shown on the anger label and its tween plays.
	/// </summary>
	void OnAngerChange(float num, float delta, bool showInfo, bool changeDirectly)
    {
		fStartAngerValue = spriteAnger.fillAmount;
		fTargetAngerValue = num / PlayerManager.iMaxAnger;

		if (playerManager.teachModel || changeDirectly)
		{
			spriteAnger.fillAmount = fTargetAngerValue;
			uiRootBLL.UpdateSkillUI(fTargetAngerValue, playerManager.IsAngerFull());
			StopCoroutine("UpdateAnger");
			isAngerChange = false;
		}
		else
		{
			if (!isAngerChange)
			{
				StartCoroutine(UpdateAnger());
			}
			isAngerChange = true;
			fAngerStep = 0.0f;
		}

        if (showInfo && objAngerNum != null)
        {
            objAngerNum.SetActive(true);
            if (labelAngerNum != null)
            {
                labelAngerNum.text = delta.ToString();
            }
            if (tweenAngerNum != null)
            {
                tweenAngerNum.Play(true);
            }
        }
    }
	float fAngerStep = 0.0f;
	bool isAngerChange = false;
	/// <summary>
	/// Same stepping as UpdateEnergy, but it also pushes each intermediate fill and the full-anger
	/// state to the skill UI.
	/// </summary>
	IEnumerator UpdateAnger()
	{
		yield return new WaitForSeconds(0.03f);
		if (isAngerChange)
		{
			fAngerStep += 0.1f;
			float temp = Mathf.Lerp(fStartAngerValue, fTargetAngerValue, fAngerStep);
			spriteAnger.fillAmount = temp;

			uiRootBLL.UpdateSkillUI(temp, playerManager.IsAngerFull());

			if (fAngerStep >= 1)
			{
				isAngerChange = false;
			}
			else
			{
				StartCoroutine(UpdateAnger());
			}
		}
	}

    public void StopCoroutineAfterRevive()
    {
        StopCoroutine("UpdateAnger");
        StopCoroutine("UpdateEnergy");
    }

    public GameObject objSkill;
    public GameObject objSkill_rb;
    public GameObject objSkill_rb1;
    public UILabel labelAngerNum;
    public GameObject objAngerNum;
    public UIPlayTween tweenAngerNum;

    /// <summary>
    /// Equipping is ignored while playerBuff.bLarger is set. Otherwise it shows the skill button
    /// and right-side daoju UI and empties the anger fill; unequipping hides both.
    /// </summary>
    void OnHeroEquipArmor(bool isArmor)
    {
        if (isArmor)
        {
            if (playerManager.playerBuff.bLarger)
            {
                return;
            }
            objSkill_rb.SetActive(true);
			uiRootBLL.ShowHideRight_Daoju(true);
            spriteAnger.fillAmount = 0;
        }
        else
        {
			uiRootBLL.ShowHideRight_Daoju(false);
            objSkill_rb.SetActive(false);
        }
    }


    bool isLoadTeachPool = false;
    /// <summary>
    /// Runs once per instance: the flag is set even when the bundle fails to load, so it is never
    /// retried. The "Teach" entry of the Lua table names the bundle, the name is registered with
    /// GameRootBLL, and "Pool_Teach" is instantiated under this object.
    /// </summary>
    void LoadTeachPool()
    {
        if (!isLoadTeachPool)
        {
			LuaInterface.LuaTable tableGaming = AppTools.GetLuaTable("GameData.Gaming_AssetBundleName");
			string strAssetBundleName = tableGaming["Teach"].ToString();

			AssetBundle ab = Manager_Memory.instance.AddRes(strAssetBundleName);
            if (ab != null)
            {
                GameRootBLL.ins.AddLoadBundleName(strAssetBundleName);

				string strBuildPrefabName = "Pool_Teach";
				GameObject objPool = AppTools.CreateObjectFromBundle(strAssetBundleName, false, strBuildPrefabName);
                if (objPool != null)
                {
                    objPool.name = strBuildPrefabName;
                    objPool.transform.parent = this.transform;
                    objPool.transform.localPosition = Vector3.zero;
                    objPool.transform.localScale = Vector3.one;
                }
            }
            isLoadTeachPool = true;
        }
    }

	Transform transTeach;
	public Transform transTeachParent;
	/// <summary>
	/// Makes sure the teach pool exists, then loads the prefab under transTeachParent. Only the
	/// latest object is kept in transTeach for DestroyOperationTeachObject.
	/// </summary>
	public Transform LoadOperationTeachObject(string prefabName)
    {
        LoadTeachPool();
		transTeach = ObjectManager.LoadPrefab(Enum_PoolName.Teach.ToString(), prefabName, transTeachParent);
		transTeach.localPosition = Vector3.zero;
		transTeach.localScale = Vector3.one;
		return transTeach;
    }

    public void DestroyOperationTeachObject()
    {
		if (transTeach != null)
		{
			Destroy(transTeach.gameObject);
			transTeach = null;
		}
	}

	public Transform transEnergyTarget;

	public Camera cameraUI;
	/// <summary>
	/// Restoring the time scale to 1 also ends the wait loop in FailView_Teach.
	/// </summary>
	public void QuitDialog(GameObject obj)
	{
		Destroy(obj);
		GameRootBLL.SetTimeScale(1);
	}

    /// <summary>
    /// The dialog is loaded with no parent and placed at local (500, 250, 0) before its type is
    /// set.
    /// </summary>
    public void LoadTeachDialog(Enum_TeachDialogType type)
    {
        LoadTeachPool();
        Transform trans = ObjectManager.LoadPrefab(Enum_PoolName.Teach.ToString(), "Teach_Dialog", null);
        if (trans != null)
        {
            trans.localPosition = new Vector3(500f, 250f, 0f);
            TeachDialog teachDialog = trans.GetComponent<TeachDialog>();
            if (teachDialog != null)
            {
                teachDialog.SetDialog(type);
            }
        }
    }

    /// <summary>
    /// TimeData.cs
    /// </summary>
    int iKeyStageTime = 0;
    /// <summary>
    /// Key of the boss-fight counter; StopFightBossCounter checks that it still exists before use.
    /// </summary>
    int iKeyFightBoss = 0;

    public int keyStageTime
    {
        get
        {
            return iKeyStageTime;
        }
    }

    /// <summary>
    /// 当前关卡的游戏时间
    /// </summary>
    public int stageTime
    {
        get
        {
            return Mathf.RoundToInt(TimeCounter.GetTakenTime(iKeyStageTime));
        }
    }

    /// <summary>
    /// Registers a 3600-second counter whose timeout counts as a loss, and keeps its key for stage
    /// time reads. The TimeSecond column of the stage star data is parsed with int.Parse, so a
    /// non-numeric entry throws.
    /// </summary>
    public void StartStageTimeCounter()
    {
        iKeyStageTime = TimeCounter.AddTimeData(3600, OnGameTimeOut, null, true);      //添加此关卡所用时间
        if (uiRootBLL != null && uiRootBLL.stageStar_Node != null)
        {
            int iSecond = int.Parse(uiRootBLL.stageStar_Node.strStageStarData[(int)Enum_StageStar.TimeSecond]);
            uiRootBLL.Set_StageDaoJiShi_Read(iSecond);
        }
        if (Times_CS.ins != null)
        {
            Times_CS.ins.TimeStart_new();
        }
    }
    public void StopStageTimeCounter()
    {
        TimeCounter.ClearTimeData(iKeyStageTime);
        
    }
    /// <summary>
    /// Shared by the stage and boss counters, so either timing out ends the stage as a loss.
    /// </summary>
    void OnGameTimeOut(List<object> list)
    {
        GameOver(false);
    }

    public void StartFightBossCounter()
    {
        iKeyFightBoss = TimeCounter.AddTimeData(3600, OnGameTimeOut, null, true);      //添加挑战boss时间
    }

    /// <summary>
    /// Returns if the counter is already gone. Otherwise it rounds the elapsed seconds, clears the
    /// counter and records them as KillBossTime.
    /// </summary>
    public void StopFightBossCounter()
    {
        if (!TimeCounter.ContainsKey(iKeyFightBoss))
        {
            return;
        }
		int temp = Mathf.RoundToInt(TimeCounter.GetTakenTime(iKeyFightBoss));
		TimeCounter.ClearTimeData(iKeyFightBoss);
        if (playerManager != null)
        {
            playerManager.playerCount.AddOtherCount(CollectData.Enum_CountType.KillBossTime, temp);
        }
    }

    /// <summary>
    /// Loads "Role_" plus the current role type from Resources and matches the player's rotation.
    /// The new role's camera is disabled, and it is placed fJieLi_CreateRoleDis ahead on the base
    /// surface height. Example: player at z 100 facing +z puts it at z 116.
    /// </summary>
    public void CreateTheRoleInGame()
    {
        Debug.Log("创建接力者");
        string strHeroName = "Role_" + GodBLL.roleType_NSNS.ToString();
        string path = ConstTools.GetPrefabPath(strHeroName, Enum_PrefabType.Hero);
        GameObject loadGameObj = Resources.Load(path) as GameObject;
        GameObject getGameObj = UnityEngine.Object.Instantiate(loadGameObj) as GameObject;
        getGameObj.transform.parent = this.transform;
        getGameObj.transform.localPosition = Vector3.zero;
        getGameObj.transform.localScale = Vector3.one;
        getGameObj.transform.localRotation = playerManager.transform.localRotation;
        Transform trans = getGameObj.transform;
        if (trans == null)
        {
            Debug.LogError("严重错误！！");
            return;
        }
        trans.name = "接力者";

        playerJieli = trans.GetComponent<PlayerManager>();
        playerJieli.isLoadInGame = false;
        playerJieli.isLoadZhongjia = true;
        playerJieli.InitXingyun_Always();
        trans.GetComponent<PlayerCamera>().enabled = false;
        if (PlayerManager.ins == null)
        {
            Debug.LogError("严重错误！！");
        }
        
        Vector3 pos = playerManager.transform.position;
        pos += playerManager.transform.forward * fJieLi_CreateRoleDis;
        pos.y = playerManager.attrPlayerCamera.GetBaseSurface();
        trans.position = pos;


        Debug.Log("创建接力者结束");

    }

    /// <summary>
    /// Signed gap along the player's forward axis; positive while the relay role is ahead. Example:
    /// 16 right after creation, shrinking as the player catches up.
    /// </summary>
    public float CalcJieLiDis_OnForward()
    {
        Vector3 pos = playerJieli.transform.position - playerManager.transform.position;
        float dis = Vector3.Dot(pos, playerManager.transform.forward);
        return dis;
    }

    public void Animator_JieLi()
    {
        playerManager.ChangePlayerSpeedType(Enum_PlayerSpeedState.nomove);
        playerManager.AnimatorJieLi();
        playerJieli.AnimatorJieLi();
    }

    /// <summary>
    /// Swaps the two roles' local positions and models. The relay inherits the player's
    /// posRoleInMiddle, and the player's is moved by the forward gap between them. Example: if the
    /// player now stands 10 units ahead, its value shifts 10 units along forward.
    /// </summary>
    public void ChangePlayerManager()
    {
        Vector3 posJieli = playerJieli.transform.localPosition;
        playerJieli.transform.localPosition = playerManager.transform.localPosition;
        playerJieli.ChangePlayerModel(false);
        playerJieli.AnimatorSprint();

        playerManager.transform.localPosition = posJieli;
        playerManager.RecoverPlayerSpeed();
        playerManager.ChangePlayerModel(true);
        playerManager.AnimatorSprint();

        playerJieli.posRoleInMiddle = playerManager.posRoleInMiddle;
        playerManager.posRoleInMiddle += Vector3.Dot(playerManager.transform.position - playerJieli.transform.position, playerManager.transform.forward) * playerManager.transform.forward;
    }

    public void PlayerJieli_End()
    {
        StartCoroutine(DeletePlayerJieli());
    }

    /// <summary>
    /// Waits half a second of scaled time before destroying the relay object.
    /// </summary>
    IEnumerator DeletePlayerJieli()
    {
        yield return new WaitForSeconds(0.5f);
        DestroyImmediate(playerJieli.transform.gameObject);
    }

    /// <summary>
    /// Uses the current form, or a random 0 to 2 when it is EnumLength. The start pair is that form
    /// plus (form + diff) % 3 with diff 1 or 2, so the two always differ; the end pair is the other
    /// two forms. Each pair's order is random. Example: form 1 and diff 2 give start {1, 0} in some
    /// order and end {2, 0}.
    /// </summary>
    public void CreateViewers()
    {

		int iTypeCur = (int)GodBLL.formType_NSNS;
		if (GodBLL.formType_NSNS == RoleData.NSNS_FormType.EnumLength)
		{
			iTypeCur = UnityEngine.Random.Range(0, 3);
		}
        int diff = UnityEngine.Random.Range(1, 3);	// 范围为[1，2]
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			
			startForms[0] = (RoleData.NSNS_FormType)iTypeCur;
			startForms[1] = (RoleData.NSNS_FormType)((iTypeCur + diff) % 3);
		}
		else
		{
			
			startForms[1] = (RoleData.NSNS_FormType)iTypeCur;
			startForms[0] = (RoleData.NSNS_FormType)((iTypeCur + diff) % 3);
		}

		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			endForms[0] = (RoleData.NSNS_FormType)((iTypeCur + 1) % 3);
			endForms[1] = (RoleData.NSNS_FormType)((iTypeCur + 2) % 3);
		}
		else
		{
			endForms[1] = (RoleData.NSNS_FormType)((iTypeCur + 1) % 3);
			endForms[0] = (RoleData.NSNS_FormType)((iTypeCur + 2) % 3);
		}
    }

	/// <summary>
	/// Instantiates one viewer per start form. LoadEndViewer also hides each end viewer until
	/// LoadViewers shows it.
	/// </summary>
	public void LoadStartViewer()
	{
		for (int i = 0; i < startForms.Length; ++i)
		{
			CreateOneViewer(ref startViewer[i], startForms[i]);
		}
	}

	public void LoadEndViewer()
	{
		for (int i = 0; i < endForms.Length; ++i)
		{
			CreateOneViewer(ref endViewer[i], endForms[i]);
			endViewer[i].SetActive(false);
		}
	}

	/// <summary>
	/// Instantiates the role prefab for the form as a static figure: no gravity, all constraints
	/// frozen, camera off, zero run speed, tagged "PlayerJieLi".
	/// </summary>
	void CreateOneViewer(ref GameObject obj, RoleData.NSNS_FormType form)
	{
		Debug.Log("创建观众");
		string strHeroName = "Role_" + form.ToString();
		string path = ConstTools.GetPrefabPath(strHeroName, Enum_PrefabType.Hero);
		GameObject loadGameObj = Resources.Load(path) as GameObject;
		obj = UnityEngine.Object.Instantiate(loadGameObj) as GameObject;
		if (obj == null)
		{
			Debug.LogError("严重错误！！");
			return;
		}
		obj.GetComponent<Rigidbody>().useGravity = false;
		obj.GetComponent<PlayerCamera>().enabled = false;
		obj.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		PlayerManager player = obj.GetComponent<PlayerManager>();
		player.isLoadInGame = false;
		player.fRunSpeed_Cur = 0;
        obj.transform.tag = "PlayerJieLi";
		Debug.Log("创建观众结束");
	}

	GameObject[] startViewer = new GameObject[2];
	GameObject[] endViewer = new GameObject[2];
	RoleData.NSNS_FormType[] startForms = new RoleData.NSNS_FormType[2];
	RoleData.NSNS_FormType[] endForms = new RoleData.NSNS_FormType[2];
	/// <summary>
	/// Skipped below High quality. Expects CreateViewers and the matching Load*Viewer to have
	/// filled the arrays. Each viewer is parented to a given anchor with its local transform reset,
	/// and its action is played; when the animator is not yet set, playing is retried two frames
	/// later.
	/// </summary>
	public void LoadViewers(bool bStartScene, ref Transform trans1, ref Transform trans2)
	{
		if (GodBLL.quality < RoleData.Quality.High)
		{
			return;
		}
		GameObject[] targets = null;
		string strAction;
		if (bStartScene)
		{
			targets = startViewer;
			strAction = "SeparatedAction.StartViewer";
		}
		else
		{
			targets = endViewer;
			strAction = "SeparatedAction.EndViewer";
		}

		targets[0].transform.parent = trans1;
		targets[1].transform.parent = trans2;
		
		for (int i = 0; i < targets.Length; ++i)
		{
			targets[i].SetActive(true);
			targets[i].transform.localPosition = Vector3.zero;
			targets[i].transform.localRotation = Quaternion.identity;
			targets[i].transform.localScale = Vector3.one;
			PlayerManager player = targets[i].GetComponent<PlayerManager>();
			if (player == null)
			{
				Debug.LogError("没有获取到PlayerManager啊");
				continue;
            }
			else if (player.playerAnimator != null)
            {
                player.playerAnimator.Play(strAction);
            }
            else
            {
                StartCoroutine(PlayAnimation(player, strAction));
            }
		}
	}

    /// <summary>
    /// Yields two frames so the player's animator can be assigned, and logs instead of playing if
    /// it still is not.
    /// </summary>
    IEnumerator PlayAnimation(PlayerManager player, string strAction)
    {
        yield return 1;
        yield return 1;
        if (player.playerAnimator == null)
        {
            Debug.LogError("出错了啊……");
            yield break;
        }
        player.playerAnimator.Play(strAction);
    }

	//确定前摄像机路径是否开启，暂时规定优先级为： 转场 > 开场
	public GameObject objButtonSkip;
	[HideInInspector]
	public CameraPathBLL scriptCameraPath;
	/// <summary>
	/// Hides the skip button even when there is no camera path to skip.
	/// </summary>
	public void SkipCameraPath()
	{
		if (scriptCameraPath != null)
		{
            scriptCameraPath.Skip();
        }
		ShowHideSkipButton(false);
	}

	public void ShowHideSkipButton(bool show)
	{
		if (objButtonSkip != null)
		{
			objButtonSkip.SetActive(show);
		}
	}
	
	/// <summary>
	/// Called through OnRoleLost, set in GameRun. It destroys the game root only while this
	/// instance is registered and always restores the time scale to 1.
	/// </summary>
	public void LoadOverView_GuanQia_WuJin()
	{
        bool killSomeOne = false;
        if (ConstValue.isEndless || ConstValue.enumLoadStageMode == Enum_StageMode.无尽模式)
        {
            killSomeOne = true;
        }

        ConstValue.isWinOrFail = false;
        if (instance != null)
        {
            Destroy(GameRootBLL.ins.transform.gameObject);
        }
		GameRootBLL.SetTimeScale(1);
    }
}
