/*
 * Drives the player's anger meter, skill casting, animator states, combo counting, growing and
 * shrinking, the illusion mode, distance tracking and tuning values, as one part of the
 * PlayerManager class. Anger rises through a chain of TimeCounter callbacks: StartCountAnger
 * schedules AddAngerMethod, which frees the key and hands off to AutoAddAnger, which schedules
 * again while the player is armored and the meter is not full. Timer keys such as
 * iKeyAutoAddAnger, iReduceEnergyKey and iKeyEndLarger hold -1 when no timer is pending, and every
 * method that starts or clears a timer checks or resets that sentinel. Growing runs as
 * BeginDoLarger, then DoLarger, then CompletelyLarge; DoSmaller reverses it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using dradevan.Tools;


public partial class PlayerManager : MonoBehaviour
{
	#region 新手教程

	//尝试播放教学动画
	private bool ShowSkillTeach()
	{
		//	是否已完成
		if (IsFinishSkillTeach())
		{
			return false;
		}
		//完成前置条件
		if (!bArmor || angerValue < iMaxAnger || bReviving)
		{
			return false;
		}
		//开始教学
		GameMainBLL.instance.LoadTeachDialog(Enum_TeachDialogType.UseSkill);

		//设置存档，表示该教程完成
		string str_KeyFinishSkillTeach = Enum_PlayerPrefsKey.KeyFinishSkillTeach.ToString();
		PlayerPrefs.SetInt(str_KeyFinishSkillTeach, 1);

		return true;
	}


	public void TeachSuccess()
	{
		// Clearing waitForInput lets the tutorial move past the step that waited for the player's
		// gesture.
		waitForInput = false;
		GameMainBLL.instance.DestroyOperationTeachObject();
	}
	public void TeachFinish()
	{
		// Runs only while a tutorial component is attached, so repeated calls do nothing.
		if (teach != null)
		{
			isTeachModel = false;
			teach.enabled = false;
			teach = null;
		}
	}
	#endregion

	public void HurtPoint()
	{
		attackManager.ExecuteAttack();
	}


	/// <summary>
	/// WaitForSeconds uses scaled time, so the delay stalls while Time.timeScale is 0; subscribers
	/// are raised only if any exist.
	/// </summary>
	IEnumerator GameOverEvent(bool isWin,float delaySecond)
	{
		yield return new WaitForSeconds(delaySecond);
		if(OnGameOver!=null)
		{
			OnGameOver (isWin);
		}
	}
	//开局买有护甲
	public void AffordEquipArmor()
	{
		// Only sets the flag; whatever reads bForeverArmor decides what armor the run starts with.
		bForeverArmor = true;
		return;
	}

    /// <summary>
    /// Drops queued swipe commands and the directions saved for the end of a move or an attack, so
    /// none of them replays later.
    /// </summary>
    private void ClearCommand()
    {
        arrCommand.Clear();
        eSavedAnimatorCommond_moveEnd = SwipeDir.None;
        eSavedAnimatorCommond_attackEnd = SwipeDir.None;
    }
    private void ClearCallback()
    {
        LeftEnd_Callback = null;
        RightEnd_Callback = null;
        EnterSurface_Callback = null;
        AttackEnd_Callback = null;
    }
    private void ClearBuffs ()
    {
        BuffManager.ins.ClearBuffs ();
    }
    /// <summary>
    /// Cancels every pending special timer and puts its key back to -1 so later code may start it
    /// again. The anger backing field is reset here directly, not through the angerValue property.
    /// </summary>
    private void ClearSpecialTimeCounter()
    {
        if (iKeyAutoAddAnger != -1)
        {
            TimeCounter.ClearTimeData(iKeyAutoAddAnger);
            iKeyAutoAddAnger = -1;
        }
        iAngerValue = 0;
        if (iReduceEnergyKey != -1)
        {
            TimeCounter.ClearTimeData(iReduceEnergyKey);
            iReduceEnergyKey = -1;
        }
        
        // bArmoring is cleared only when an equip or unequip timer was pending, because only those
        // timers would have ended it.
        if (iKeyUnEquip != -1)
        {
            TimeCounter.ClearTimeData(iKeyUnEquip);
            iKeyUnEquip = -1;
            bArmoring = false;
        }
        if (iKeyEquip != -1)
        {
            TimeCounter.ClearTimeData(iKeyEquip);
            iKeyEquip = -1;
            bArmoring = false;
        }
        if (iKeyEndLarger != -1)
        {
            // The grow timer is cleared together with its callback, so DoSmaller_ will not fire
            // for it.
            TimeCounter.ClearTimeDataAndCallback(iKeyEndLarger);
            iKeyEndLarger = -1;
        }
    }

    #region 阴影
    private void CreateShadow()
    {
        // The shadow is a pooled prefab parented to the player; LateUpdate keeps it on the ground.
        transPlayerShadow = ObjectManager.LoadPrefab(Enum_PoolName.God.ToString(), "Shadow", transform);
        objPlayerShadow = transPlayerShadow.gameObject;
    }
    public void ShowHideShadow(bool show)
    {
        objPlayerShadow.SetActive(show);
    }
    /// <summary>
    /// Runs after movement each frame so the shadow reads the player's final position. It pins the
    /// shadow to height 0 under the player and skips the update while the game is paused with
    /// timeScale 0.
    /// </summary>
    void LateUpdate()
    {
        if (Time.timeScale == 0)
        {
            return;
        }
        if (objPlayerShadow != null && objPlayerShadow.activeSelf)
        {
            v3ShadowPosition = transform.position;
            v3ShadowPosition.y = 0;
            if (transPlayerShadow != null)
            {
                transPlayerShadow.position = v3ShadowPosition;
            }
        }
    }
    #endregion
    #region 道具

    /// <summary>
    /// Applies the trigger's single effect as a buff; CheckAndRemoveDaoJuEffect removes that same
    /// effect.
    /// </summary>
    private void CheckDaoJuEffect(dradevan.Item.ItemNode item,dradevan.Item.ItemTrigger trigger)
    {
        BuffManager.ins.Buff_DaoJuEffect (trigger.itemSingleEffect);
    }

    /// <summary>
    /// 检查道具，并去除相对应改变
    /// </summary>
    /// <param name="trigger"></param>
    public void CheckAndRemoveDaoJuEffect(dradevan.Item.ItemNode item,dradevan.Item.ItemTrigger trigger)
    {
        BuffManager.ins.RemoveBuff(trigger.itemSingleEffect);
    }
    #endregion
    #region 神态
    /// <summary>
    /// Each of the four hero bonus methods gives a value only for one hero type (1 to 4) and 0 for
    /// all other types. The value comes from PublicData.fRoleAttribute, using the type as the row
    /// and level - 1 as the column; for example type 1 at level 3 reads fRoleAttribute[1, 2].
    /// </summary>
    public float AdditionalCiTieTime_ByHero()
    {
        int level = GetRoleLevel();
        int typeGod = GodBLL.GetTypeName(GodBLL.roleTypeInGame);
        if (typeGod == 1)
        {
            float value = PublicData.fRoleAttribute[typeGod, level - 1];
            return value;
        }
        else return 0;
    }
    public float AdditionalHudunTime_ByHero()
    {
        int level = GetRoleLevel();
        int typeGod = GodBLL.GetTypeName(GodBLL.roleTypeInGame);
        if (typeGod == 2)
        {
            float value = PublicData.fRoleAttribute[typeGod, level - 1];
            return value;
        }
        else return 0;
    }
    public float AdditionalEnergyKeep_ByHero()
    {
        int level = GetRoleLevel();
        int typeGod = GodBLL.GetTypeName(GodBLL.roleTypeInGame);
        if (typeGod == 3)
        {
            float value = PublicData.fRoleAttribute[typeGod, level - 1];
            return value;
        }
        else return 0;
    }
    public float AdditionalAngerAdd_ByHero()
    {
        int level = GetRoleLevel();
        int typeGod = GodBLL.GetTypeName(GodBLL.roleTypeInGame);
        if (typeGod == 4)
        {
            float value = PublicData.fRoleAttribute[typeGod, level - 1];
            return value;
        }
        else return 0;
    }
    /// <summary>
    /// Plays the speed-up effect on the player, the upward fly action and the sprint-end sound at
    /// one time.
    /// </summary>
    public void Effect_XingYunShouHu()
    {
        EffectManager.LoadEffect("Eff_Role_GodSpeedUp_1", transform, Vector3.zero, Quaternion.identity);
        playerView.Action_EverythingFly(false); // 向上飞
        SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_ChongCiEnd);
    }
    #endregion

    /// <summary>
    /// Pauses the speed-up timer and all buff timers together; ResumeAllCounter is the matching
    /// call.
    /// </summary>
    public void PauseAllCounter()
    {
        PauseSpeedUpCounter();
        BuffManager.ins.PauseAllCounter();
    }
    public void ResumeAllCounter()
    {
        ResumeSpeedUpCounter();
        BuffManager.ins.ResumeAllCounter();
    }
    #region 加速
    public float speedRatio
    {
        get { return fSpeedRatio; }
    }

    /// <summary>
    /// Exposes the speed-up timer key; -1 means no timer is pending, and PauseSpeedUpCounter and
    /// ResumeSpeedUpCounter skip it in that case.
    /// </summary>
    public int iNormalSpeedUpKey
    {
        get {
            return iSpeedUpCounterIndex;
        }
        set {
            iSpeedUpCounterIndex = value;
        }
    }

    private void InitSpeedVar()
    {
        // While reviving, only the speed state is reset, from no movement back to normal; the base
        // speed and fSpeedRatio keep their values from before.
        if (ConstValue.isReviveState == true)
        {

            ChangePlayerSpeedType(Enum_PlayerSpeedState.nomove);
            ChangePlayerSpeedType(Enum_PlayerSpeedState.normal);
            return;
        }
        // A fresh run reloads the base speed from common properties and resets the ratio to 1.
        BuffManager.ins.fNormalSpeed = CommonPropertyManager.GetCommonProperty(Enum_CommonProperty.eCommon_BaseSpeed);
        fSpeedRatio = 1;
    }
    public void SetNormalSpeedAndLock(int speed)
    {
        // isLockSpeed is set before the speed is written; code that reads the flag leaves the
        // locked speed alone.
        isLockSpeed = true;
        BuffManager.ins.fNormalSpeed = speed;
    }
    private void StartSpeedUpTimeCount()
    {
       
    }
    /// <summary>
    /// Static entry point with the List&lt;object&gt; signature used by timer callbacks; it
    /// forwards to the singleton instance.
    /// </summary>
    public static void SpeedUp(List<object> nothing)
    {
        ins.SpeedUp();
    }
    void SpeedUp()
    {
    }
    public void PauseSpeedUpCounter()
    {
        if (iSpeedUpCounterIndex != -1)
        {
            TimeCounter.PauseTimeData(iSpeedUpCounterIndex);
        }
    }
    public void ResumeSpeedUpCounter()
    {
        if (iSpeedUpCounterIndex != -1)
        {
            TimeCounter.ResumeTimeData(iSpeedUpCounterIndex);
        }
    }
    #endregion
    #region 怒气
    /// <summary>
    /// Reads the backing field iAngerValue, which ClearSpecialTimeCounter resets directly.
    /// </summary>
    public float angerValue//怒气
    {
        get {
            return iAngerValue;
        }
        set {
            
        }
    }
    /// <summary>
    /// Schedules one anger tick after fAddAngerDeltaTime. A key other than -1 means a tick is
    /// already pending, so a second one is not scheduled and an error is logged.
    /// </summary>
    public void StartCountAnger()
    {
        if (iKeyAutoAddAnger == -1)
        {
            iKeyAutoAddAnger = TimeCounter.AddTimeData(fAddAngerDeltaTime, AddAngerMethod, null, true);
        }
        else
        {
            Debuger.LogError("有可能多次启动AddAngerMethod函数");
        }
    }
    /// <summary>
    /// Timer callback for an anger tick. In the answer and gesture stage modes it returns before
    /// touching the key, so the chain stops and iKeyAutoAddAnger keeps its old value.
    /// </summary>
    void AddAngerMethod(List<object> list)
    {
        if (this == null)
        {
            Debuger.LogError("this == null，请通知程序员");
        }
        if (ConstValue.attrStageMode == Enum_StageMode.答题模式 ||
            ConstValue.attrStageMode == Enum_StageMode.手势模式)
        {
            return;  //答题模式
        }
        // Frees the key before AutoAddAnger calls StartCountAnger again; without this the next
        // schedule would be refused.
        SetUniqueKey(ref iKeyAutoAddAnger, -1);//防止时间轴在冲击中还在运行

        float delta = fAddAngerNum;
        // During a QTE the tick still runs and reschedules, but adds nothing.
        if (bQTE_Process)
        {
            delta = 0;
        }
        AutoAddAnger(delta);
    }
    /// <summary>
    /// Refuses positive deltas once the meter is full. The change is measured by reading angerValue
    /// before and after the write, and listeners hear of it only when that measured change is
    /// positive.
    /// </summary>
    private void AddAnger(float delta,bool showInfo = true)
    {
        if (delta > 0 && IsAngerFull())
        {
            return;
        }
        float temp = angerValue;
        angerValue += delta;
        float addOrSub = angerValue - temp;

        if (OnAngerChange != null && addOrSub > 0)
        {
            OnAngerChange(angerValue, addOrSub, showInfo, false);
        }
    }
    public bool IsAngerFull()
    {
        if (angerValue >= iMaxAnger)
            return true;
        return false;
    }
    /// <summary>
    /// Listeners are notified with a change of 0 and showInfo false, so the tick does not show the
    /// gain. The next tick is scheduled only while armor is on and the meter is not full, which
    /// ends the chain at full anger.
    /// </summary>
    void AutoAddAnger(float delta)
    {
        if (dead == false)
        {
            if (angerValue < iMaxAnger)
            {
                angerValue += delta;
            }
            if (OnAngerChange != null)
            {
                OnAngerChange(angerValue, 0, false, false);
            }
        }
        if (bArmor && !IsAngerFull())
        {
            StartCountAnger();
        }
    }
    /// <summary>
    /// Sets anger with no check against the maximum; the last event argument true marks it as a
    /// direct set, the same value UseSkill sends.
    /// </summary>
    public void ChangeAngerDirectly(float num)
    {
        angerValue = num;
        if (OnAngerChange != null)
        {
            OnAngerChange(angerValue, 0, false, true);
        }

    }
    #endregion
    #region 特殊值
    /// <summary>
    /// 赋值一个特殊数字，如果值不同则报错
    /// </summary>
    /// <param name="iKey">设置的键</param>
    /// <param name="iValue">该键的键值</param>
    void SetUniqueKey(ref int iKey, int iValue)
    {
        // Writing a value the key already holds means two paths tried to claim it; this logs an
        // error and leaves the key as it is.
        if (iKey == iValue)
        {
            Debuger.LogError("重要数据被重复赋值为" + iValue + "，请通知程序员");
        }
        else
        {
            iKey = iValue;
        }
    }
    #endregion
	
    /// <summary>
    /// 释放技能，道具触发的方式请确保isDaoju填为true
    /// </summary>
    /// <param name="isDaoju"></param>
    public void UseSkill(bool isDaoju)
    {
        // No skill after a win or death, while the boss is indestructible, during a QTE, or while
        // the skill button object is hidden.
        if (isWin || bDead)
        {
            return;
        }
        if (BasicBoss.ins != null && BasicBoss.ins.bIndestructible)
        {
            return;
        }
        if (bQTE_Process || !GameMainBLL.instance.uiRootBLL.gameRoot.objSkill_rb.activeSelf)
        {
            return;
        }

        // An item-triggered cast needs no full meter and neither spends anger nor stops the anger
        // timer.
        if (isDaoju)
        {
            DoSkillShow();
            if (playerCount != null)
            {
                playerCount.PlayerUseSkill();
            }
        }
        else if (angerValue >= iMaxAnger)
        {
            DoSkillShow();
			// Anger is spent only when the UI's current skill count is 0; with stored skills left
			// the meter stays full.
			if(GameMainBLL.instance.uiRootBLL.iNum_SkillCountCur == 0)
            {
                angerValue = 0;
            }
            // Cancels the pending anger tick; the timer is not started again here.
            if (iKeyAutoAddAnger != -1)
            {
                TimeCounter.ClearTimeData(iKeyAutoAddAnger);
                iKeyAutoAddAnger = -1;
            }
            if (playerCount != null)
            {
                playerCount.PlayerUseSkill();
            }
            if (OnAngerChange != null)
            {
                OnAngerChange(angerValue, 0, false, true);
            }
        }
    }
    #region 动画


    public void AnimatorHeroShow()
    {
        eAnimatorState = Enum_PlayerAnimatorState.heroShow;
        if (playerAnimator != null)
        {

            // Unscaled time lets the hero-show animation play while the game is slowed or paused.
            playerAnimator.SetUpdateMode(AnimatorUpdateMode.UnscaledTime);
            playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);//resetAttack
        }
    }
    //待机动画 播
    public void AnimatorIdle()
    {
        // Looks up the animator on the child named "qingjia" the first time it is needed, so this
        // can run before any other setup has assigned it.
        eAnimatorState = Enum_PlayerAnimatorState.idle;        //待机
		if (playerAnimator == null)
			playerAnimator = transform.FindChild ("qingjia").GetComponent<ThePlayerAnimator> ();
		playerAnimator.SetInteger ("iAnimatorState", (int)eAnimatorState);//resetAttack
    }
	public void AnimatorIdle_Force ()
	{
		eAnimatorState = Enum_PlayerAnimatorState.idle;        //待机
		if (playerAnimator == null)
			playerAnimator = transform.FindChild ("qingjia").GetComponent<ThePlayerAnimator> ();
		playerAnimator.SetInteger ("iAnimatorState", (int)eAnimatorState);//resetAttack
		// Unlike AnimatorIdle, this jumps straight to the idle clip instead of waiting for the
		// animator's transition.
		playerAnimator.Play ("HeroShow.HeroIdle");
	}

	public void AnimatorJieLi ()
	{
		eAnimatorState = Enum_PlayerAnimatorState.JieLi;
		if (playerAnimator == null)
			playerAnimator = transform.FindChild ("qingjia").GetComponent<ThePlayerAnimator> ();
		playerAnimator.SetInteger ("iAnimatorState", (int)eAnimatorState);//resetAttack
	}
    public void AnimatorIdleQing()
    {
        // This method has no lookup of its own, so playerAnimator must already be assigned.
        SheathBlade();
        eAnimatorState = Enum_PlayerAnimatorState.idle_qing;
        playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);//resetAttack
    }
	/// <summary>
	/// 控制跑动动画 播
	/// </summary>
	public void AnimatorSprint()
	{
		// Picks the sprint clip by priority: illusion-mode attack first, then the boosted sprint
		// when armored under a skill buff or charge, then the armored sprint, then the unarmored
		// one. Each branch plays the clip and also sets iAnimatorState so the state parameter
		// matches.
		if (eAnimatorState == Enum_PlayerAnimatorState.skillShow && bCastSkill)
		{
			Debuger.LogError("极其诡异的错误，出现这种情况请务必通知程序员。");                        			
		}

        if (GameMainBLL.viewModel == Enum_ViewModel.HuanJing)
        {
            playerAnimator.Play("HuanjingAttack");
            eAnimatorState = Enum_PlayerAnimatorState.attack_Huanjing;
            playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);//resetAttack
            return;
        }
        if (bArmor && (playerBuff.bSkillBuff || playerBuff.bChargeRunning ))
		{
			playerAnimator.Play("sprint.sprint_speedup");               //追
			eAnimatorState = Enum_PlayerAnimatorState.sprint_speedup;
			playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);//resetAttack
		}
		else
		{
			if (bArmor == true)
			{
				playerAnimator.Play("sprint.sprint");               //追
				eAnimatorState = Enum_PlayerAnimatorState.sprint;
				playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);//resetAttack
			}
			else
			{
				playerAnimator.Play("sprint.sprint_qingjia");               //追
				eAnimatorState = Enum_PlayerAnimatorState.sprint_qing;
				playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);//resetAttack
			}
		}
	}
    public void DeadToCircle()
    {
        eAnimatorState = Enum_PlayerAnimatorState.deadCircle;
        playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
    }
    public void FailToCircle()
    {
        eAnimatorState = Enum_PlayerAnimatorState.failCircle;
        playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
    }
	public void CCShowEnd()
	{
		// After a win or death the animation is left alone; otherwise sprint resumes only if the
		// player is moving in sprint.
		if (bDead || isWin)
		{
			return;
		}
		if (eMoveState == Enum_PlayerMoveState.sprint)
		{
			AnimatorSprint();
			return;
		}
	}

	/// <summary>
	/// 在圣洞整体表现中会调用，具体怎么接受事件请看Animator_CC_XueSe.ComeBackSprint
	/// </summary>
	public void ShengDongEnd()
	{
		// Acts only while the holy-cave sprint animation is the current state; any other state is
		// logged and left unchanged.
		if (eAnimatorState != Enum_PlayerAnimatorState.sprint_ShengDong)            
		{
			Debuger.Log(string.Concat(new object[]{"当前动作状态eAnimatorState=",eAnimatorState,"，当前移动状态为",eMoveState}));
			return;
		}

		if (eMoveState == Enum_PlayerMoveState.sprint)
		{
			AnimatorSprint();
			return;
		}
	}

	#endregion
	#region 变身过程
	/// <summary>
	/// Order matters: the guardian is set up and the blade sheathed before the model is switched.
	/// </summary>
	public void ShowStart()
    {
        InitialGuadian();
        SheathBlade();
        ChangePlayerModel(true);
    }




    #endregion

    #region 幻境
    public void EnterHuanjing()
    {
        // The spawn coroutine stops on its own once viewModel leaves HuanJing, so QuitHuanjing
        // does not stop it.
        this.StartCoroutine(HuanjingAttack());
        playerView.EnterHuanjing();
        eMoveState = Enum_PlayerMoveState.sprint;
        AnimatorSprint();
        // Marks all three roads free as illusion mode begins.
        HJ_Enemy_Eye.arrRoadOccupied[0] = false;
        HJ_Enemy_Eye.arrRoadOccupied[1] = false;
        HJ_Enemy_Eye.arrRoadOccupied[2] = false;
        // The magnet effect is a child of the player with local values reset; QuitHuanjing returns
        // it to the pool.
        HJ_CoinCitie = EffectManager.LoadEffect(Enum_Effect.HuanjingCiTie.ToString(), transform);
        HJ_CoinCitie.localPosition = Vector3.zero;
        HJ_CoinCitie.localScale = Vector3.one;
    }
    IEnumerator HuanjingAttack()
    {
        float fInterval = 0.3f;
        
        // Spawns one hero-specific wave every 0.3 seconds while the mode lasts. Position is set
        // again after reparenting so the new parent does not shift the effect.
        while (GameMainBLL.viewModel == Enum_ViewModel.HuanJing)
        {
            Transform tmp = EffectManager.LoadEffect(GodBLL.roleTypeInGame.ToString() + "_HJ_BO");
            tmp.position = transform.position;
            tmp.parent = transform.parent;
            tmp.position = transform.position;
            tmp.rotation = transform.rotation;
            yield return new WaitForSeconds(fInterval);
        }

        
    }
    public void QuitHuanjing()
    {
        playerView.QuitHuanjing();
        eMoveState = Enum_PlayerMoveState.sprint;
        AnimatorSprint();
        ObjectManager.Destroy(EffectManager.strPoolName, HJ_CoinCitie, transform);
    }
    #endregion

    #region 配置参数
    /// <summary>
    /// Copies tuning values from the first AdjustData in the scene. If there is none, every field
    /// keeps its current value.
    /// </summary>
    private void AdjustBaseData()
    {
		AdjustData adjustData =FindObjectOfType<AdjustData>();
		if(adjustData!=null)
		{
	        // Energy settings are copied only in NSNS mode.
	        if (GodBLL.instance.isNSNS)
	        {
	            fSubEnergyDeltaTime = adjustData.fSubEnergyDeltaTime;
	            iSubEnergyNum = adjustData.iSubEnergyNum;
	            iMaxEnergy = adjustData.iMaxEnergy;
	        }
	        fAddSpeedDeltaTime = adjustData.fAddSpeedDeltaTime;
	        // AddRange appends to the existing list, so a second call would add the speed steps
	        // twice.
	        listAddSpeed.AddRange(adjustData.listAddSpeed); //为什么要这样写？因为内存分配的问题，不能直接 = 
	        BuffManager.ins.fItemSpeedUpTime = adjustData.fSpeedUpTime;
	        BuffManager.ins.fItemWuDiTime = adjustData.fWuDiTime;      
	        BuffManager.ins.fItemDoubleEnergyTime = adjustData.fDoubleEnergyTime;
	        BuffManager.ins.fItemCiTieTime = adjustData.fCiTieTime;    
	        fStateTimeAfterBianShen = adjustData.fStateTimeAfterBianShen;
	        BuffManager.ins.fGradually_PowerUp = adjustData.fGradually_PowerUp;
	        iItemAddAnger = adjustData.iItemAddAnger;
	        iKillEnemyAddAnger = adjustData.iKillEnemyAddAnger;
	        BuffManager.ins.fItemWuDiEndTime = adjustData.fWuDiEndTime;
	        iAngerItemAddEnergy = adjustData.iAngerItemAddEnergy;
	        fEndlessModelStartTime = adjustData.fTimeGame_Endless_Final;
	
	        int index = ConstValue.iStageIndex;
	        // The stage cap defaults to 30 and a configured value is clamped to at most 30. For
	        // example, with listStageMaxSpeed [20, 35] stage 1 reads 35 and gets 30, and stage 5
	        // keeps the default 30.
	        iStageMaxSpeed = 30;
	        if (index < adjustData.listStageMaxSpeed.Count)
	        {
	            iStageMaxSpeed = adjustData.listStageMaxSpeed[index];
	            iStageMaxSpeed = Mathf.Min(iStageMaxSpeed, 30);
	        }
	        // Each entry is read as "min,max": "10,50" gives a minimum of 10 and a maximum of 50.
	        // An entry with no comma or with non-numeric text throws.
	        lstBurstMoney = new MoneyMinMax[adjustData.listBurstMoney.Count];
	        for (int i = 0; i < adjustData.listBurstMoney.Count; i++)
	        {
	            string str = adjustData.listBurstMoney[i];
	            string[] splitStr = str.Split(',');
	            lstBurstMoney[i].iMinMoney = int.Parse(splitStr[0]);
	            lstBurstMoney[i].iMaxMoney = int.Parse(splitStr[1]);
	
	        }
	        fCombatInterval_A = adjustData.fCombatInterval_A;
	        fCombatInterval_B = adjustData.fCombatInterval_B;
	
	        // List position i is cast to the adjust enum and mapped to the enemy type. Positions
	        // that do not map all land on None, so later ones overwrite earlier ones.
	        for (int i = 0; i < adjustData.listEnemyScore.Count; i++)
	        {
	            lstEnemyScore[TranslateType((dradevan.Item.Enum_EnemyTypeInAdjust)i)] = adjustData.listEnemyScore[i];
	        }
	        iCombat_Max = adjustData.iCombat_Max;

#region 角色 冲刺
	        fDis_ItemJump = adjustData.fDis_ItemJump;
	        fHeight_ItemJump = adjustData.fHeight_ItemJump;
	        fTime_ItemJump = adjustData.fTime_ItemJump;
	        fSpeedH_ItemHMove = adjustData.fSpeedH_ItemHMove;

	        // The jump speed is twice the average rise speed. For example, height 2 over time 0.5
	        // gives 8, force 8 / 0.02 = 400, and gravity -8 / 0.5 = -16.
	        float speedH_Jump = fHeight_ItemJump / fTime_ItemJump * 2f;
	        fForce_ItemJump = speedH_Jump * 1f / 0.02f;
	        fGrav_ItemJump = -speedH_Jump / fTime_ItemJump;
	        iEndlessReviveTime = adjustData.iEndlessReviveTime;
#endregion

        fJieLi_PreTime = adjustData.fJieLi_PreTime;
        GameMainBLL.instance.fJieLi_CreateRoleDis = adjustData.fJieLi_CreateRoleDis;
        GameMainBLL.instance.fStartJieLiDis = adjustData.fJieLi_AnimatorJieLiDis;
        fJieLi_TimeScale = adjustData.fJieLi_TimeScale;
        fJieLi_CameraTime_StartJieLi = adjustData.fJieLi_CameraTime_StartJieLi;
        fJieLi_CameraStop_AfterStart = adjustData.fJieLi_CameraStop_AfterStart;
        fJieLi_CameraTime_ForJiZhang = adjustData.fJieLi_CameraTime_ForJiZhang;
        fJieLi_CameraTime_EndJieLi = adjustData.fJieLi_CameraTime_EndJieLi;

        BuffManager.ins.fSpeedQTE = adjustData.fSpeedQTE;
        BuffManager.ins.fTimeBeStunned = adjustData.fTimeBeStunned;
        BuffManager.ins.fSpeedGestureBase = adjustData.fSpeedGestureBase;
        fGestureTotalTime = adjustData.fGestureTotalTime;
        BuffManager.ins.fSpeedLow = adjustData.fSpeedLow;
        BuffManager.ins.fTimeReduceSpeed = adjustData.fTimeReduceSpeed;
        iNSNS_MoneySocre = adjustData.iNSNS_MoneySocre;
        iNSNS_EnergyScore = adjustData.iNSNS_EnergyScore;
		}
    }
    /// <summary>
    /// Only Human1 and Human2 are mapped; any other value logs an error and returns None.
    /// </summary>
    static dradevan.Item.Enum_EnemyType TranslateType(dradevan.Item.Enum_EnemyTypeInAdjust eType)
    {
        switch (eType)
        {
            case dradevan.Item.Enum_EnemyTypeInAdjust.Human1:
                return dradevan.Item.Enum_EnemyType.Human1;
            case dradevan.Item.Enum_EnemyTypeInAdjust.Human2:
                return dradevan.Item.Enum_EnemyType.Human2;
            default:
                Debuger.LogError("未赋值的敌人类型");
                return dradevan.Item.Enum_EnemyType.None;
        }
    }
    /// <summary>
    /// 设置主角生命值
    /// </summary>
    private void SetPlayerMaxHeart()
    {
        // Maximum hearts are set only in NSNS mode. The weapon id is (hero type + 1) * 100 + 2, so
        // type 1 gives 202, and column 7 of that weapon's data at index level - 1 is parsed as the
        // heart count.
        if (!GodBLL.instance.isNSNS)
        {
            return;
        }
        int level = GetRoleLevelCamail();
        int head = GodBLL.GetTypeName(GodBLL.roleTypeInGame) + 1;
        int weaponId = head * 100 + 2;

        string dataStr = GodBLL.publicData.GetWeaponData(weaponId, level - 1, 7);
        iMaxHeart = int.Parse(dataStr);
    }
    #endregion

    /// <summary>
    /// 获取角色等级
    /// </summary>
    /// <returns></returns>
    public int GetRoleLevel()
    {
        // A first life uses the saved role data and a same-hero revive uses bestRoleData's level.
        // A change revive gets one level above bestRoleData but never past its maximum: 4 of 5
        // gives 5, and 5 of 5 gives 5. Callers index tables with level - 1.
        switch (eReviveType)
        {
            case Enum_PlayerReviveType.Primeval:
                return GodBLL.roleData[(int)GodBLL.roleTypeInGame].level;
            case Enum_PlayerReviveType.NoumenonRevive:
                return bestRoleData.iLevel;
            case Enum_PlayerReviveType.ChangeRevive:
                if (bestRoleData.iLevel < bestRoleData.iLevelMax)
                {
                    return bestRoleData.iLevel + 1;
                }
                else
                {
                    return bestRoleData.iLevel;
                }
            default:
                Debuger.LogError("严重bug，请通知程序员");
                return -1;
        }
    }
    /// <summary>
    /// Follows the same revive rules as GetRoleLevel, applied to the weapon level.
    /// </summary>
    public int GetRoleLevelWeapon()
    {
        switch (eReviveType)
        {
            case Enum_PlayerReviveType.Primeval:
                return GodBLL.roleData[(int)GodBLL.roleTypeInGame].levelWeapon;
            case Enum_PlayerReviveType.NoumenonRevive:
                return bestRoleData.iLevelWeapon;
            case Enum_PlayerReviveType.ChangeRevive:
                if (bestRoleData.iLevelWeapon < bestRoleData.iLevelWeaponMax)
                {
                    return bestRoleData.iLevelWeapon + 1;
                }
                else
                {
                    return bestRoleData.iLevelWeapon;
                }
            default:
                Debuger.LogError("严重bug，请通知程序员");
                return -1;
        }
    }
    /// <summary>
    /// Follows the same revive rules as GetRoleLevel, applied to the camail level;
    /// SetPlayerMaxHeart uses it.
    /// </summary>
    public int GetRoleLevelCamail()
    {
		switch (eReviveType)
        {
            case Enum_PlayerReviveType.Primeval:
                return GodBLL.roleData[(int)GodBLL.roleTypeInGame].levelCamail;
            case Enum_PlayerReviveType.NoumenonRevive:
                return bestRoleData.iLevelCamail;
            case Enum_PlayerReviveType.ChangeRevive:
                if (bestRoleData.iLevelCamail < bestRoleData.iLevelCamailMax)
                {
                    return bestRoleData.iLevelCamail + 1;
                }
                else
                {
                    return bestRoleData.iLevelCamail;
                }
            default:
                Debuger.LogError("严重bug，请通知程序员");
                return -1;
        }
    }
    /// <summary>
    /// Follows the same revive rules as GetRoleLevel, applied to the shoes level.
    /// </summary>
    public int GetRoleLevelShoes()
    {
        switch (eReviveType)
        {
            case Enum_PlayerReviveType.Primeval:
                return GodBLL.roleData[(int)GodBLL.roleTypeInGame].levelShoes;
            case Enum_PlayerReviveType.NoumenonRevive:
                return bestRoleData.iLevelShoes;
            case Enum_PlayerReviveType.ChangeRevive:
                if (bestRoleData.iLevelShoes < bestRoleData.iLevelShoesMax)
                {
                    return bestRoleData.iLevelShoes + 1;
                }
                else
                {
                    return bestRoleData.iLevelShoes;
                }
            default:
                Debuger.LogError("严重bug，请通知程序员");
                return -1;
        }
    }
    #region 路程
    private void Draw_attrSumDis()
    {
        // Redraws the distance counter only once the main game UI exists.
        if (GameMainBLL.instance != null && GameMainBLL.instance.uiRootBLL != null)
        {
            GameMainBLL.instance.uiRootBLL.Draw_LuCheng();
        }
    }
    /// <summary>
    /// YYS玩家的路程与直线距离
    /// </summary>
    /// <param name="fStraightDis_thisUpdate">YYS玩家的直线的最大运动路程</param>
    private void UpdateSumDis_Endless(float fStraightDis_thisUpdate)
    {
        // Distance does not grow while a boss is active. Otherwise each update adds to both the
        // run total and the current section total.
        if (BasicBoss.ins != null && BasicBoss.ins.bActive)
        {
            return;
        }
        attrSumStraightDis_F += fStraightDis_thisUpdate;
        Draw_attrSumDis();

        fSectionSumEndless += fStraightDis_thisUpdate;
    }
    #endregion
    #region 连击
    /// <summary>
    /// 增加连击
    /// </summary>
    private void AddCombat()
    {
        // Combos are counted only in endless mode.
        if (!ConstValue.isEndless)
        {
            return;
        }

        // The first hit starts the combo at 1 and throws away any pending skill delay.
        if (iCombat == 0)
        {
            iCombat++;
            fLastCombatTime = Time.time;
            Debuger.Log("连击数为" + iCombat);

            if (fTimeSkillDelay > 0)
            {
                fTimeSkillDelay = 0;
            }

            return;
        }

        //判断当前的时间与上次攻击怪物的时间是否大于连击的时间间隔
        float timeJioncurrentInterval = fCombatInterval_B;
        // Below iCombat_Show hits the window is fCombatInterval_A; after that it is B. A pending
        // skill delay extends it once. For example, with A = 1.5 and a delay of 0.5, a hit 1.8
        // seconds after the last one still counts, because the window is 2.0.
        if (iCombat < iCombat_Show)
        {
            timeJioncurrentInterval = fCombatInterval_A;
        }
        if (fTimeSkillDelay > 0)
        {
            timeJioncurrentInterval += fTimeSkillDelay;
            fTimeSkillDelay = 0;
        }
        // A hit that comes too late restarts the combo at 1 instead of 0, because that hit counts.
        if (Time.time - fLastCombatTime > timeJioncurrentInterval)
        {
            iCombat = 1;
            fLastCombatTime = Time.time;
        }
        else
        {
            iCombat++;
            fLastCombatTime = Time.time;
            if (iCombat >= iCombat_Show)
            {
                if (ShowCombat != null)
                {
                    bool isMaxCombat = false;
                    // Reaching exactly iCombat_Max shows the max combo, resets the count to 0 and
                    // records one more max combo. This happens only when ShowCombat has listeners.
                    if (iCombat == iCombat_Max)
                    {
                        isMaxCombat = true;
                    }
                    else if (iCombat > iCombat_Max)
                    {
                        Debuger.LogError("连击数超过了上限");
                    }
                    
                    ShowCombat(iCombat, isMaxCombat);
                    if (isMaxCombat)
                    {
                        iCombat = 0;  
                        FinishMaxCombat();
                    }
                }
                else
                {
                    Debuger.LogError("ShowCombat为空");
                }
            }
        }
    }

    /// <summary>
    /// Counts kills per enemy type; a type's first kill adds its entry with the value 1.
    /// </summary>
    void AddScore(dradevan.Item.Enum_EnemyType enemyType)
    {
        if (GodBLL.curEndlessData.lstNumKillEnemy.ContainsKey(enemyType))
        {
            GodBLL.curEndlessData.lstNumKillEnemy[enemyType]++;
        }
        else
        {
            GodBLL.curEndlessData.lstNumKillEnemy[enemyType] = 1;
        }
    }
    void FinishMaxCombat()
    {
        GodBLL.curEndlessData.iMaxCombat++;
    }
    #endregion
    #region 玩家缩放
    //直接变大
    public void BeginDoLarger()
    {
        // A second grow pickup while already large is refused and logged.
        if (playerBuff.bLarger)
        {
            Debuger.LogError("连续吃到变大");
            return;
        }
        BuffManager.ins.ClearBuffs();
        GameMainBLL.instance.uiRootBLL.HideShow_All_UI_Not_LB(false);
        // The saved swipe is cleared before the attack ends, so no queued direction fires once
        // growing starts.
        if (bAttack)
        {
            eSavedAnimatorCommond_attackEnd = SwipeDir.None;
            AttackEnd();
        }
        DoLarger();
        // NSNS schedules the shrink after fTimeToChange; other modes instead start the energy
        // drain, and each timer is guarded by its -1 key.
        if (GodBLL.instance.isNSNS)
        {
            if (iKeyEndLarger == -1)
            {
                iKeyEndLarger = TimeCounter.AddTimeData(fTimeToChange, DoSmaller_);
            }
        }
        else
        {
            if (iReduceEnergyKey == -1)
            {
                iReduceEnergyKey = TimeCounter.AddTimeData(fSubEnergyDeltaTime, ReduceEnergy);
            }
        }

    }
    //屏蔽输入与动画，冲刺
    public void DoLarger()
    {
        // Does nothing while the shrink is running.
        if(bSmallProcess)
        {
            return;
        }
        ChangePlayerSpeedType(Enum_PlayerSpeedState.nomove);
		if (playerAnimator != null)
		{
			// Saves the animator speed and then freezes the animator; CompletelyLarge restores the
			// saved value, so it must run after this.
			fTemp_AnimatorSpeed = playerAnimator.playerAnimator.speed;
			playerAnimator.SetSpeed(0);
		}
        boxLarger.enabled = true;
        playerCollider.enabled = false;//这个也必须关掉碰撞检测
        playerBuff.bLarger = true;
        // Resetting fBodyTimeCur and setting bLargeProcess starts the growth timing.
        fBodyTimeCur = 0;
        bLargeProcess = true;
        if (GodBLL.instance.isNSNS)
        {
            SetPlayerInput(false);
        }
        else
        {
             playerInput.SetPlayerInput_LeftRight(true);
        }
    }
    //变大完成，开始冲刺
    public void CompletelyLarge()
    {
        // Ends the growth phase, doubles the view scale, switches to speed-up and attaches the
        // large-body effect as a child of the player.
        bLargeProcess = false;
        bSoundJiao = true;
        playerView.SetScaleWhenLarge(2f);
        ChangePlayerSpeedType(Enum_PlayerSpeedState.speedUp);

        model.trans_Eff_Large = ObjectManager.LoadPrefab(Enum_PoolName.Effect.ToString(), Enum_Effect.Eff_3D_DoLarge02.ToString(), transform);
        model.trans_Eff_Large.localPosition = Vector3.zero;
        model.trans_Eff_Large.localRotation = Quaternion.identity;
        model.trans_Eff_Large.localScale = Vector3.one;

        if (playerAnimator != null)
        {
            playerAnimator.SetSpeed(fTemp_AnimatorSpeed);
        }
    }

    /// <summary>
    /// Timer callback with the List&lt;object&gt; signature; it forwards to DoSmaller.
    /// </summary>
    public void DoSmaller_(List<object> nothing)
    {
        DoSmaller();
    }
    //开始缩小，屏蔽输入与动画，冲刺
    public void DoSmaller()
    {
        // The timer that called this has already fired, so its key goes back to -1.
        iKeyEndLarger = -1;//已使用定时器
        bSoundJiao = false;
        // If growing is cut short, the shrink starts partway through, scaled to match how far the
        // growth got. For example, with fTimeToLarge 1, 0.25 elapsed and fTimeToSmall 2,
        // fBodyTimeCur becomes 0.75 / 1 * 2 = 1.5.
        if (bLargeProcess)
        {
            fBodyTimeCur = (fTimeToLarge - fBodyTimeCur) / fTimeToLarge * fTimeToSmall;
            bLargeProcess = false;
        }
        else
        {
            fBodyTimeCur = 0;
        }
        bSmallProcess = true;

        // Returns the large-body effect to the pool before the shrink effect is loaded on the
        // camera.
        if (model.trans_Eff_Large != null)
        {
            ObjectManager.Destroy(Enum_PoolName.Effect.ToString(), model.trans_Eff_Large);
            model.trans_Eff_Large = null;
        }

        Transform effTrans = ObjectManager.LoadPrefab(Enum_PoolName.Effect.ToString(), Enum_Effect.Eff_3D_DoLarge01.ToString(), GameMainBLL.instance.mainCamera.transform);
        effTrans.localPosition = Vector3.zero;
        effTrans.localRotation = Quaternion.identity;
        effTrans.localScale = Vector3.one;

    }
    #endregion
}
