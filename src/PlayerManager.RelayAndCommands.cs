/*
 * Runs the player's form changes, the timed energy drain, death by falling into water, heart
 * damage, and the routing of swipe and attack input. The staged relay goes EquipArmor_NSNS, then
 * EquipArmor_NSNS_Step1 on a TimeCounter delay, then EquipArmor_NSNS_Step2, then Update_JieLi
 * polled through Distance_CallBack, then JieLiEnd with the EquipArmor_NSNS_Step4 coroutine, and
 * finally EquipArmor_NSNS_End. bArmoring stays true across a change, so UnEquipArmor backs off
 * while one is running. The timer keys iKeyEquip, iKeyUnEquip and iReduceEnergyKey hold -1 when
 * nothing is pending, and the callbacks they schedule reset them. Input passes through an
 * eInputTrans translation, then splits on HuanJing mode and attack state; each handler maps
 * eMoveState to a change kind before acting, and a swipe that cannot act yet is queued in
 * eSavedAnimatorCommond_moveEnd, where the first queued swipe wins.
 */
using System;
using UnityEngine;
using System.Collections;
using Random = UnityEngine.Random;
using dradevan;
using dradevan.Tools;
using System.Collections.Generic;



public partial class PlayerManager : MonoBehaviour
{
    /// <summary>
    /// Switches to the armored model in one step, without the staged relay. It repeats most of what
    /// EquipArmor_NSNS_End does: it clears the transition flags, restarts the energy drain and
    /// anger counting, and resets the form speed.
    /// </summary>
    private void ChangeModel_New(List<object> nothing)
    {
        // Unity's overloaded equality reports a destroyed component as null. Here that case is
        // only logged, and the method carries on.
        if (this==null)
        {
            Debug.LogError("this == null，请通知程序员");

        }
        // Resetting the key to -1 lets a later EquipArmor_NSNS schedule its first step again.
        // While the key is anything other than -1, EquipArmor_NSNS logs an error and schedules
        // nothing.
        iKeyEquip = -1; ;

        bArmoring = false;

        // Drops the temporary immunity that EquipArmor_NSNS_Step1 sets, in case this path runs
        // after a relay was started.
        playerBuff.bImmunity_tmp = false;

        // The model swap comes first, so the animator state forced below applies to the new model.
        ChangePlayerModel(true);


        // 如果处于攻击状态，切换到冲刺状态，并停止后续逻辑
        if (bAttack || eAnimatorState == Enum_PlayerAnimatorState.attackEnd)
        {
            // An attack in progress, or still in its attackEnd tail, is cut off, and the player
            // drops straight into the plain sprint state and clip.
            bAttack = false;
            eAnimatorState = Enum_PlayerAnimatorState.sprint;
            playerAnimator.Play("sprint.sprint");
        }

        if (OnHeroEquipArmor != null)
        {
            OnHeroEquipArmor(bArmor);
        }
        StartCountAnger();

        // 重计算能量的减少
        if (iReduceEnergyKey == -1)
        {
            // ReduceEnergy sets this key to -1 each time it fires and reschedules itself only
            // while the player is large. A key of -1 therefore means no drain chain is running.
            // The guard stops a second chain from starting, which would double the drain rate.
            iReduceEnergyKey = TimeCounter.AddTimeData(fSubEnergyDeltaTime, ReduceEnergy, null, true);
        }
        else
        {
            Debug.LogError("重复的能量豆减少");
        }

        // The player is still shown in the unarmored sprint while moving in sprint, so the
        // animator is forced to CCShow. SetInteger and Play are both used so that the state
        // parameter and the playing clip agree.
        if (eAnimatorState == Enum_PlayerAnimatorState.sprint_qing && eMoveState == Enum_PlayerMoveState.sprint)
        {
            // 如果突然变身，把跳板状态关了，保险点
            eAnimatorState = Enum_PlayerAnimatorState.CCShow;
            playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
            playerAnimator.Play("sprint.CCShow");
        }


        ResetFormSpeed();

        ActiveChongkeSpecial();
    }

    /// <summary>
    /// Starts the relay. bArmoring goes true at once, so UnEquipArmor returns early for the whole
    /// sequence. The real work is delayed by fJieLi_PreTime, until EquipArmor_NSNS_Step1 runs.
    /// </summary>
    private void EquipArmor_NSNS()
    {
        Debug.Log("接力触发");

        // 因为接力需要短暂的过程，所以进入buffing状态
        bArmoring = true;

        // 插入一段接力弹幕
        GameMainBLL.instance.uiRootBLL.ShowUIEffect_WithAnchor("Eff_DanMu_Center_FansJieli", new Vector3(0, 0, 0), new Vector3(1, 1, 1), UIAnchor.Side.Center);


        // 延迟
        if (iKeyEquip == -1)
        {
            // EquipArmor_NSNS_Step1 resets iKeyEquip to -1 on entry, so only one relay step can be
            // pending at a time.
            iKeyEquip = TimeCounter.AddTimeData(fJieLi_PreTime, EquipArmor_NSNS_Step1, null, true);
        }
        else
        {
            Debug.LogError("严重错误！");
        }

        if (OnAngerChange != null)
        {
            // Reports the anger value that is still unchanged at this point. EquipArmor_NSNS_Step1
            // is where angerValue is set to 0.
            OnAngerChange(angerValue, 0, false,false);
        }

        // The ground display is called here, and again in EquipArmor_NSNS_Step1, for both the
        // current road node and the next one.
        currentRoadNode.ShowHideWuDiGround(true);
        currentRoadNode.ShowNextRoadWuDiGround();

    }

    /// <summary>
    /// The first timed step of the relay. It wipes buffs and anger, marks the player immune, takes
    /// away input, slows the game with SetTimeScale, and starts the first camera move. It also
    /// hands off to two follow-ups: JieliCameraStep2 runs when the camera arrives, and
    /// EquipArmor_NSNS_Step2 runs on a timer.
    /// </summary>
    void EquipArmor_NSNS_Step1(List<object> nothing)
    {
        Debug.Log("接力第一步，进入");
        // Clearing the key first frees the equip slot, so a later relay can be scheduled again.
        iKeyEquip = -1;



        // 清buff
        ClearBuffs();
        angerValue = 0;

        // 提前把无敌做个标记
        playerBuff.bImmunity_tmp = true;

        SetPlayerInput(false);


        // The camera move and the EquipArmor_NSNS_Step2 timer get the same duration, the product
        // of fJieLi_TimeScale and fJieLi_CameraTime_StartJieLi. For example, 0.5 and 2 give 1 for
        // both, so step two fires as the camera settles.
        playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.CCShow_firstStep, fJieLi_TimeScale * fJieLi_CameraTime_StartJieLi);

        playerCamera.SetMoveEndCallback(JieliCameraStep2);

        // 为了完美停下来而做的提前量
        TimeCounter.AddTimeData(fJieLi_TimeScale * fJieLi_CameraTime_StartJieLi, EquipArmor_NSNS_Step2, null, true, "EquipArmor_NSNS_Step2");
        // The time scale is changed only after both timers are set up. It is restored to 1 in
        // EquipArmor_NSNS_End.
        GameRootBLL.SetTimeScale(fJieLi_TimeScale);


        playerView.ActionAfterDead(true);

        // This pause is paired with Resume_TimeGame_Curr in EquipArmor_NSNS_End.
        GameMainBLL.instance.uiRootBLL.Pause_TimeGame_Curr();
        // 告知游戏，接力过程开始
        bJieliProcessing = true;

        currentRoadNode.ShowHideWuDiGround(true);
        currentRoadNode.ShowNextRoadWuDiGround();

    }


    /// <summary>
    /// Creates the incoming role, then hands each later update to Update_JieLi through
    /// Distance_CallBack, until the player has been positioned and has landed.
    /// </summary>
    void EquipArmor_NSNS_Step2(List<object> nothing)
    {
        Debug.Log("接力第二步，进入");

        GameMainBLL.instance.CreateTheRoleInGame();


        Distance_CallBack = Update_JieLi;
    }


    /// <summary>
    /// Keeps the player from getting closer than fStartJieLiDis along the forward axis by pushing
    /// back by the shortfall. For example, with fStartJieLiDis 3 and a measured distance of 2.4,
    /// the offset is 0.6 and the player moves 0.6 backward. posRoleInMiddle is shifted by the same
    /// amount, so the two stay consistent. The result is false on every path.
    /// </summary>
    bool Update_JieLi()
    {
        float fDis = GameMainBLL.instance.CalcJieLiDis_OnForward();

        if (fDis <= GameMainBLL.instance.fStartJieLiDis)
        {
            float offset = GameMainBLL.instance.fStartJieLiDis - fDis;
            transform.position -= offset * transform.forward;
            posRoleInMiddle -= offset * transform.forward;


            // 落到地面后，才开始播接力动作
            if (bOnSurface)
            {
                // The callback is removed only once the player is on a surface, so the relay
                // animation starts from the ground and never mid-air.
                Distance_CallBack = null;


                GameMainBLL.instance.Animator_JieLi();
            }
        }

        return false;
    }

    /// <summary>
    /// Starts the closing part of the relay as a coroutine, so that it can wait a frame before
    /// continuing.
    /// </summary>
    public void JieLiEnd()
    {
        StartCoroutine(EquipArmor_NSNS_Step4());
    }

    //播放黄绿色的结束特效
    public void LoadJieliEffect()
    {
        // The effect is parented to the player's parent, and the player's local pose is copied
        // first. The 0.8 forward and 1.4 up offsets are then added in world space, along the
        // player's own axes.
        Transform effectTrans = EffectManager.LoadEffect(Enum_Effect_Role.Eff_Role_GiveMeFive.ToString(), transform.parent);

        effectTrans.localPosition = transform.localPosition;
        effectTrans.localRotation = transform.localRotation;
        effectTrans.position += transform.forward * 0.8f;
        effectTrans.position += transform.up * 1.4f;

    }

    /// <summary>
    /// Waits one frame, because Unity treats a yielded value that is not special as a wait until
    /// the next frame. It then returns the camera to normal and schedules EquipArmor_NSNS_End,
    /// using the same product of fJieLi_TimeScale and fJieLi_CameraTime_EndJieLi for both, so the
    /// end step lands as the camera settles.
    /// </summary>
    IEnumerator EquipArmor_NSNS_Step4()
    {
        //1帧，看上去有卡顿的感觉，嗯
        yield return 1;

        TimeCounter.AddTimeData(fJieLi_TimeScale * fJieLi_CameraTime_EndJieLi, EquipArmor_NSNS_End, null, true);


        // 开始转身前，主角出屏
        GameMainBLL.instance.ChangePlayerManager();

        playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.normal, fJieLi_TimeScale * fJieLi_CameraTime_EndJieLi);

    }

    /// <summary>
    /// Undoes what EquipArmor_NSNS_Step1 set up: it gives back input, restores the time scale to 1,
    /// resumes the game timer, restarts the energy drain and anger counting, and clears bArmoring
    /// and bJieliProcessing. It shows a one-time tutorial after the first relay.
    /// </summary>
    void EquipArmor_NSNS_End(List<object> nothing)
    {

        bArmoring = false;

        // 变身完成时才结束临时无敌状态
        Invoke("EndImmunityTmp", 1f);


        SetPlayerInput(true);

        // 变身完成，恢复特效播放的时速
        GameRootBLL.SetTimeScale(1f);

        // 重计算能量的减少
        if (iReduceEnergyKey == -1)
        {
            // This is the same guard as in ChangeModel_New. The drain chain stopped while the
            // player was in the small form, so it has to be restarted here.
            iReduceEnergyKey = TimeCounter.AddTimeData(fSubEnergyDeltaTime, ReduceEnergy, null, true);
        }
        else
        {
            Debug.LogError("重复的能量豆减少");
        }


        if (OnHeroEquipArmor != null)
        {
            OnHeroEquipArmor(bArmor);
        }


        StartCountAnger();

        ResetFormSpeed();

        GameMainBLL.instance.PlayerJieli_End();

        GameMainBLL.instance.uiRootBLL.Resume_TimeGame_Curr();


        // 接力过程结束
        bJieliProcessing = false;

        //接力过后应该会有形魂的教学,并且只出一遍;
        string strKey = Enum_PlayerPrefsKey.KeyTeachAfterJieli.ToString();
        // Only the presence of the key is checked, so the tutorial opens on the first completed
        // relay only, across sessions.
        if (!PlayerPrefs.HasKey(strKey))
        {

            PlayerPrefs.SetInt(strKey, 1);

            GameMainBLL.instance.LoadTeachDialog(Enum_TeachDialogType.AfterJieli);

        }




        ActiveChongkeSpecial();

    }

    /// <summary>
    /// Runs through the callback registered in EquipArmor_NSNS_Step1, when the first camera move
    /// ends. It shows the relay banner and then holds the camera for fJieLi_TimeScale multiplied by
    /// fJieLi_CameraStop_AfterStart before the second move.
    /// </summary>
    private void JieliCameraStep2()
    {
        GameMainBLL.instance.uiRootBLL.ShowUIEffect_WithAnchor(Enum_Effect_DanMu_UI.Eff_DanMu_Jieli.ToString(), new Vector3(0, 0, 0), new Vector3(1, 1, 1), UIAnchor.Side.Center);

        TimeCounter.AddTimeData(fJieLi_TimeScale * fJieLi_CameraStop_AfterStart, JieliCameraStep2_, null, true);
    }

    private void JieliCameraStep2_(List<object> nothing)
    {
        playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.CCShow_secondStep, fJieLi_TimeScale * fJieLi_CameraTime_ForJiZhang);

    }

    /// <summary>
    /// Runs by name through Invoke from EquipArmor_NSNS_End. A no-argument CancelInvoke in
    /// ReduceEnergy cancels it if it is still pending.
    /// </summary>
    void EndImmunityTmp()
    {
        playerBuff.bImmunity_tmp = false;
    }




    /// <summary>
    /// Starts the return to the unarmored form after a delay of fUnequipDelay. bArmoring guards
    /// against a second call while a change is running. Listeners are told false at once, before
    /// the model actually changes in EndAndChangeModel_qing.
    /// </summary>
    void UnEquipArmor()
    {
        if (isWin || bArmoring)
        {
            // 如果游戏已经胜利了就不进行后续变身处理了
            // 如果正在变身 那也返回
            return;
        }
        bArmoring = true;


        if (OnHeroEquipArmor != null)
        {
            OnHeroEquipArmor(false);
        }


        // 延迟
        if (iKeyUnEquip == -1)
        {
            // EndAndChangeModel_qing resets iKeyUnEquip to -1, which frees the slot for the next
            // unequip.
            iKeyUnEquip = TimeCounter.AddTimeData(fUnequipDelay, EndAndChangeModel_qing, null, true);


        }
        else
        {
            Debug.LogError("严重错误");
        }



        SetPlayerBorder(false);

        // The transform effect is spawned at the heart anchor, lowered by 0.65 on the local y
        // axis.
        EffectManager.LoadEffect(Enum_Effect_Role.Eff_Role_bianshen.ToString(), GetGuadian_Heart(), new Vector3(0f, -0.65f, 0f), Quaternion.identity);
    }

    /// <summary>
    /// Finishes the unequip: it swaps to the unarmored model and drops an attack into the unarmored
    /// sprint. It also resets the base speed from common properties and sets the speed ratio to 1.
    /// </summary>
    void EndAndChangeModel_qing(List<object> nouse)
    {
        iKeyUnEquip = -1;
        bArmoring = false;
        ChangePlayerModel(false);

        // 如果是攻击结束状态，切换到清姬的冲刺状态，并停止后续逻辑
        if (bAttack || eAnimatorState == Enum_PlayerAnimatorState.attackEnd)
        {
            bAttack = false;
            eAnimatorState = Enum_PlayerAnimatorState.sprint_qing;
            playerAnimator.Play("sprint.sprint_qingjia");
        }

        BuffManager.ins.fNormalSpeed = CommonPropertyManager.GetCommonProperty(Enum_CommonProperty.eCommon_BaseSpeed);
        fSpeedRatio = 1;
        // The current run speed is overwritten only when no speed state is active, so a running
        // speed effect keeps its own speed.
        if (eSpeedState == Enum_SpeedState.none)
        {
            fRunSpeed_Cur = BuffManager.ins.fNormalSpeed;
        }
    }


    /// <summary>
    /// The self-rescheduling energy tick. The key is cleared on entry, and the next tick is
    /// scheduled only in the large form: bArmor in NSNS mode, otherwise bLarger without
    /// bSmallProcess. When neither holds, the chain ends, and ChangeModel_New or
    /// EquipArmor_NSNS_End restarts it.
    /// </summary>
    void ReduceEnergy(List<object> list)
    {

        if (this == null)
        {
            Debug.LogError("this == null，请通知程序员");
            return;
        }


        // 重置TimeCounter的减能量的时钟
        if (iReduceEnergyKey == -1)
        {
            Debug.LogError("已重置？？非常奇怪");
        }
        else
        {
            iReduceEnergyKey = -1;
        }


        // Rescheduling happens before the dead, skill, HuanJing and mode checks below. Those
        // checks therefore skip a single drain but keep the chain alive.
        if (GodBLL.instance.isNSNS)
        {
            if (bArmor)
            {
                iReduceEnergyKey = TimeCounter.AddTimeData(fSubEnergyDeltaTime, ReduceEnergy, null, true);
            }
            else
            {
                // 在小身体状态下，不减掉能量
                return;
            }
        }
        else
        {
            if (playerBuff.bLarger && !bSmallProcess)
            {
                iReduceEnergyKey = TimeCounter.AddTimeData(fSubEnergyDeltaTime, ReduceEnergy, null, true);
            }
            else
            {
                return;
            }
        }
      

       
        if (dead)
        {
            return;
        }

        if (bCastSkill)
        {
            // 如果正在释放大招，不每秒减少能量
            return;
        }

        if (GameMainBLL.viewModel == Enum_ViewModel.HuanJing)
        {
            // 如果是幻境模式，不减少能量
            return;
        }

        if (ConstValue.attrStageMode == Enum_StageMode.答题模式)
        {
            // 如果是答题模式，不减少能量
            return;
        }

        if (ConstValue.attrStageMode == Enum_StageMode.手势模式)
        {
            // 如果是手势模式，不减少能量
            return;
        }

        float fSubEnergy = (float)iSubEnergyNum;

        // Energy above the maximum is clamped on that tick, with nothing subtracted. For example,
        // with a maximum of 100, an energy of 105 becomes 100, and the next tick subtracts
        // iSubEnergyNum from 100.
        if (iEnergy > iMaxEnergy)
        {
            iEnergy = iMaxEnergy;
        }
        else
        {
            iEnergy -= fSubEnergy;
        }

        // Floors the result at 0, so a drain larger than the remaining energy still lands on
        // exactly 0 and triggers the shrink below.
        if (iEnergy < 0)
            iEnergy = 0;

        if (OnNengLiangChange != null)
        {
            OnNengLiangChange(iEnergy, iMaxEnergy, 0);
        }

        // 能量完全为空，变小
        if (0 >= iEnergy)
        {
            // 如果变小了，立马终止变大的缩减计算
            CancelInvoke();

            // NSNS mode leaves the armored form through UnEquipArmor, while other modes shrink
            // through DoSmaller.
            if (GodBLL.instance.isNSNS)
            {
                UnEquipArmor();
            }

            else
            {
                DoSmaller();
            }
        }
    }


    /// <summary>
    /// Starts death by water: it hides the shadow and, if the player is not already dead, records
    /// the reason and applies lethal damage. The water effects and the camera change run even when
    /// the player is already dead.
    /// </summary>
    public void FallIntoWater()
    {
        Debug.Log("-----------落水死-------------");
        objPlayerShadow.SetActive(false);

        // 也可以不触发死亡，由死二过来处理
        if (!bDead)
        {
            enumDeadReason = Enum_DeadReason.FallIntoWater;

            DecomposeRole();

            // 这个一定要放在enumDeadReason赋值和DecomposeRole以后，否则会提前处理Dead事件，造成无法检测掉落事件
            ChangeHeart(100);
        }


        // 死1，掉水死特效

        LoadEffect_FallIntoWater();


        playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.fallInWater, 0.5f);
    }


    /// <summary>
    /// Spawns two effects. One is parented to the camera, 8.5 units ahead on the local z axis. The
    /// other is placed under the player's parent, at the player's local position with y replaced by
    /// -0.5.
    /// </summary>
    void LoadEffect_FallIntoWater()
    {
        {
            // 解决看不见特效的bug
            Transform transEffect_DieInWater = EffectManager.LoadEffect(Enum_Effect_Camera.Eff_Camera_DieInWater.ToString(), playerCamera.cameraObject.transform);
            transEffect_DieInWater.localPosition = new Vector3(0, 0, 8.5f);
            transEffect_DieInWater.localRotation = Quaternion.identity;
        }
        {
            // 解决头上的制衡球看不见的问题
            Transform transEffect_DieInWater = EffectManager.LoadEffect(Enum_Effect_Role.Eff_Role_DieInWater.ToString(), this.transform.parent);
            Vector3 vecLocalPos = transform.localPosition;
            // 这里使用了局部坐标系，由于会继承父对象的坐标系的关系，这里设置-0.5而不是+
            vecLocalPos.y = -0.5f;
            transEffect_DieInWater.localPosition = vecLocalPos;
            transEffect_DieInWater.localRotation = Quaternion.identity;
        }

        SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_FallInWater);
    }

    /// <summary>
    /// Subtracts iHurt, clamps at 0, and raises OnHeartChange only for the hearts actually lost.
    /// For example, with 2 hearts and a hurt of 100, the hearts become 0, the event gets a change
    /// of 2, DoDead runs, and the result is false. A zero hurt returns true and does nothing. A
    /// negative hurt raises iHeart and raises no event.
    /// </summary>
    bool ChangeHeart(int iHurt)
    {
        if (iHurt != 0)
        {
            int iHeartOld = iHeart;
            iHeart -= iHurt;
            if (iHeart < 0)
            {
                iHeart = 0;
            }
            int iHeartChange = iHeartOld - iHeart;

            if (OnHeartChange != null && iHeartChange > 0)
            {
                OnHeartChange(iHeart, iMaxHeart, iHeartChange);
            }

            if (iHeart <= 0)
            {
                DoDead();
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Only records the name when it differs from currentAnim. Nothing is played here.
    /// </summary>
    public void PlayAnimation(Enum_PlayerAnimationName name)
    {
        if (currentAnim == name)
        {
            return;
        }
        currentAnim = name;
    }

    // ------------------------------------------


    /// <summary>
    /// 之前将输入key的转换写到了Input_MoveCommand中，但是为了让逻辑准确，需要转换为先分析真实输入，然后再做转移，而不是通信层转移
    /// </summary>
    public void CommandUp()
    {
        // AllReverse swaps up with down. AllRandom drops the input, as the later cases do for
        // their own directions.
        switch (eInputTrans)
        {
            case Enum_PlayerInputTranslateType.Normal:
                CommandUp_();

                break;
            case Enum_PlayerInputTranslateType.AllReverse:
                CommandDown_();

                break;
            case Enum_PlayerInputTranslateType.AllRandom:
                break;
            default:
                Debug.LogError("未知的输入转化类型");
                break;
        }



    }
    /// <summary>
    /// Mirrors CommandUp, with AllReverse swapping left and right.
    /// </summary>
    public void CommandLeft()
    {
        switch (eInputTrans)
        {
            case Enum_PlayerInputTranslateType.Normal:
                CommandLeft_();
                break;
            case Enum_PlayerInputTranslateType.AllReverse:
                CommandRight_();
                break;
            case Enum_PlayerInputTranslateType.AllRandom:
                break;
            default:
                Debug.LogError("未知的输入转化类型");
                break;
        }
    }
    public void CommandRight()
    {
        switch (eInputTrans)
        {
            case Enum_PlayerInputTranslateType.Normal:
                CommandRight_();
                break;
            case Enum_PlayerInputTranslateType.AllReverse:
                CommandLeft_();
                break;
            case Enum_PlayerInputTranslateType.AllRandom:
                break;
            default:
                Debug.LogError("未知的输入转化类型");
                break;
        }
    }
    /// <summary>
    /// Mirrors CommandUp, with AllReverse turning down into up.
    /// </summary>
    public void CommandDown()
    {
        switch (eInputTrans)
        {
            case Enum_PlayerInputTranslateType.Normal:
                CommandDown_();
                break;
            case Enum_PlayerInputTranslateType.AllReverse:
                CommandUp_();
                break;
            case Enum_PlayerInputTranslateType.AllRandom:
                break;
            default:
                Debug.LogError("未知的输入转化类型");
                break;
        }
    }

    // 报告真实输入
    public void CommandUp_()
    {
        // Up and down use only bAttack to pick the attacking handler. During attackEnd they go to
        // the moving handlers, which sheath the blade first.
        if (GameMainBLL.viewModel == Enum_ViewModel.HuanJing)
        {
            // 幻境模式下，取消所有操作
            return;
        }
        else
        {
            if (bAttack)
            {
                CommandUp_Attacking();

            }
            else
            {
                CommandUp_Moving();

            }
        }

    }
    /// <summary>
    /// Unlike up and down, a lateral swipe in HuanJing goes to its own handler and is not ignored.
    /// The attacking handler also takes the attackEnd tail.
    /// </summary>
    public void CommandLeft_()
    {

        if (GameMainBLL.viewModel == Enum_ViewModel.HuanJing)
        {
            CommandLeft_Huanjing();
        }
        else
        {
            if (bAttack || eAnimatorState == Enum_PlayerAnimatorState.attackEnd)
            {
                CommandLeft_Attacking();
            }
            else
            {

                CommandLeft_Moving();
            }
        }

    }
    public void CommandRight_()
    {

        if (GameMainBLL.viewModel == Enum_ViewModel.HuanJing)
        {
            CommandRight_Huanjing();
        }
        else
        {

            if (bAttack || eAnimatorState == Enum_PlayerAnimatorState.attackEnd)
            {
                CommandRight_Attacking();
            }
            else
            {

                CommandRight_Moving();
            }
        }

    }
    public void CommandDown_()
    {
        if (GameMainBLL.viewModel == Enum_ViewModel.HuanJing)
        {
            // 幻境模式下，取消所有操作
            return;
        }
        else
        {
            if (bAttack)
            {
                CommandDown_Attacking();
            }
            else
            {
                CommandDown_Moving();
            }
        }
    }
    public void CommandAttack()
    {
        if (GameMainBLL.viewModel == Enum_ViewModel.HuanJing)
        {
            // 幻境模式下，不可进入战斗状态
            return;
        }
        else
        {
            if (bAttack)
            {
                CommandAttack_Attacking();
            }
            else
            {
                CommandAttack_Moving();
            }
        }
    }

    /// <summary>
    /// Works in two stages: it first maps eMoveState to a change kind, then acts on that kind. A
    /// jump is refused while already jumping. From a crouch, the jump happens only on the ground,
    /// after CrouchInterrupt ends the slide; in the air, the jump is queued.
    /// </summary>
    public void CommandUp_Moving()
    {

        Enum_PlayerStateChange eStateChange = Enum_PlayerStateChange.forbidden;

        switch (eMoveState)
        {
            case Enum_PlayerMoveState.sprint:
                eStateChange = Enum_PlayerStateChange.changeImmediately;

                break;
            case Enum_PlayerMoveState.crouch:
                if (bOnSurface)
                {
                    CrouchInterrupt();
                    eStateChange = Enum_PlayerStateChange.changeImmediately;
                }
                else
                {
                    eStateChange = Enum_PlayerStateChange.saveForwhile_moveEnd;

                }
                break;
            case Enum_PlayerMoveState.idle:
                Debug.Log("不存在的动作状态");
                return;
            case Enum_PlayerMoveState.left:
            case Enum_PlayerMoveState.right:
            case Enum_PlayerMoveState.jumpDown:
                eStateChange = Enum_PlayerStateChange.saveForwhile_moveEnd;
                break;
            case Enum_PlayerMoveState.jump:
                eStateChange = Enum_PlayerStateChange.forbidden;
                break;
            default:
                Debug.Log("不存在的动作状态");
                return;
        }


        switch (eStateChange)
        {
            case Enum_PlayerStateChange.forbidden:
                break;

            case Enum_PlayerStateChange.saveForwhile_moveEnd:
                // Queues the swipe only when nothing is queued yet, so the first swipe made during
                // a move is the one kept.
                if (eSavedAnimatorCommond_moveEnd == SwipeDir.None)
                {
                    eSavedAnimatorCommond_moveEnd = SwipeDir.Up;
                }
                break;
            case Enum_PlayerStateChange.changeImmediately:
                // Jumping now clears any queued swipe, so an older queued command cannot fire
                // after this jump.
                eSavedAnimatorCommond_moveEnd = SwipeDir.None;
                eMoveState = Enum_PlayerMoveState.jump;

                //统计移动操作
                playerCount.AddPlayerActionTime(Enum_PlayerAction.Jump);
                //统计移动操作

                ShortTheCapsule();

                if (eAnimatorState == Enum_PlayerAnimatorState.attackEnd)
                {
                    // Leaving attackEnd sheathes the blade before the animator state is
                    // overwritten with jump.
                    SheathBlade();
                }
                eAnimatorState = Enum_PlayerAnimatorState.jump;

                if (playerAnimator != null)
                {
                    playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
                }

                JumpSection1();

                SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_RoleJump);

                break;
            default:
                Debug.Log("不存在的动作改变类型");
                break;
        }
    }

    /// <summary>
    /// From sprint or right, this slides left with the crouchLeft animation. A second left swipe
    /// during a left move is queued. From crouch or jump, the player moves sideways and the current
    /// animation is kept. When CanLeftMove refuses, eMoveState is left unchanged.
    /// </summary>
    public void CommandLeft_Moving()
    {

        Enum_PlayerStateChange eStateChange = Enum_PlayerStateChange.forbidden;
        switch (eMoveState)
        {
            case Enum_PlayerMoveState.sprint:
            case Enum_PlayerMoveState.right:
                eStateChange = Enum_PlayerStateChange.changeImmediately;
                break;
            case Enum_PlayerMoveState.idle:
                Debug.Log("不存在的动作状态");
                return;
            case Enum_PlayerMoveState.left:
                eStateChange = Enum_PlayerStateChange.saveForwhile_moveEnd;
                break;
            case Enum_PlayerMoveState.crouch:
            case Enum_PlayerMoveState.jump:
            case Enum_PlayerMoveState.jumpDown:
                eStateChange = Enum_PlayerStateChange.moveWithNoAction;
                break;
            default:
                Debug.Log("不存在的动作状态");
                return;
        }


        switch (eStateChange)
        {
            case Enum_PlayerStateChange.forbidden:
                return;
            case Enum_PlayerStateChange.saveForwhile_moveEnd:
                if (eSavedAnimatorCommond_moveEnd == SwipeDir.None)
                {
                    eSavedAnimatorCommond_moveEnd = SwipeDir.Left;
                }
                return;
            case Enum_PlayerStateChange.changeImmediately:

                if (!CanLeftMove())
                {
                    return;
                }

                DoLeftMove();

                eMoveState = Enum_PlayerMoveState.left;

                // Moving sideways while airborne keeps the jump animation and does not replace it
                // with a slide.
                if (eAnimatorState != Enum_PlayerAnimatorState.jump && eAnimatorState != Enum_PlayerAnimatorState.jumpDown)
                {
                    eAnimatorState = Enum_PlayerAnimatorState.crouchLeft;
                    playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
                }


                SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_RoleSlide);


                break;
            case Enum_PlayerStateChange.moveWithNoAction:

                if (!CanLeftMove())
                {
                    return;
                }

                DoLeftMove();

                eMoveState = Enum_PlayerMoveState.left;

                break;
            default:
                Debug.Log("不存在的动作改变类型");
                return;
        }
    }

    /// <summary>
    /// Mirror image of CommandLeft_Moving, with left and right swapped.
    /// </summary>
    public void CommandRight_Moving()
    {

        Enum_PlayerStateChange eStateChange = Enum_PlayerStateChange.forbidden;
        switch (eMoveState)
        {
            case Enum_PlayerMoveState.sprint:
            case Enum_PlayerMoveState.left:
                eStateChange = Enum_PlayerStateChange.changeImmediately;
                break;
            case Enum_PlayerMoveState.idle:
                Debug.Log("不存在的动作状态");
                return;
            case Enum_PlayerMoveState.right:
                eStateChange = Enum_PlayerStateChange.saveForwhile_moveEnd;
                break;
            case Enum_PlayerMoveState.crouch:
            case Enum_PlayerMoveState.jump:
            case Enum_PlayerMoveState.jumpDown:
                eStateChange = Enum_PlayerStateChange.moveWithNoAction;
                break;
            default:
                Debug.Log("不存在的动作状态");
                return;
        }


        switch (eStateChange)
        {
            case Enum_PlayerStateChange.forbidden:
                return;
            case Enum_PlayerStateChange.saveForwhile_moveEnd:
                if (eSavedAnimatorCommond_moveEnd == SwipeDir.None)
                {
                    eSavedAnimatorCommond_moveEnd = SwipeDir.Right;
                }
                return;
            case Enum_PlayerStateChange.changeImmediately:
                if (!CanRightMove())
                {
                    return;
                }

                DoRightMove();

                eMoveState = Enum_PlayerMoveState.right;

                if (eAnimatorState != Enum_PlayerAnimatorState.jump && eAnimatorState != Enum_PlayerAnimatorState.jumpDown)
                {
                    eAnimatorState = Enum_PlayerAnimatorState.crouchRight;
                    playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
                }

                SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_RoleSlide);


                break;
            case Enum_PlayerStateChange.moveWithNoAction:


                if (!CanRightMove())
                {
                    return;
                }

                DoRightMove();

                eMoveState = Enum_PlayerMoveState.right;

                break;
            default:
                Debug.Log("不存在的动作改变类型");
                return;
        }
    }

    /// <summary>
    /// From sprint or from the air, this starts a slide right away. The downward force of
    /// fCrouchForce pulls an airborne player to the ground. During a lateral move the swipe is
    /// queued, and during a slide it is refused.
    /// </summary>
    public void CommandDown_Moving()
    {
        Enum_PlayerStateChange eStateChange = Enum_PlayerStateChange.forbidden;

        switch (eMoveState)
        {
            case Enum_PlayerMoveState.sprint:
            case Enum_PlayerMoveState.jump:
            case Enum_PlayerMoveState.jumpDown:
                eStateChange = Enum_PlayerStateChange.changeImmediately;
                break;
            case Enum_PlayerMoveState.idle:
                Debug.Log("不存在的动作状态");
                return;
            case Enum_PlayerMoveState.left:
            case Enum_PlayerMoveState.right:
                eStateChange = Enum_PlayerStateChange.saveForwhile_moveEnd;
                break;
            case Enum_PlayerMoveState.crouch:
                eStateChange = Enum_PlayerStateChange.forbidden;
                break;
            default:
                Debug.Log("不存在的动作状态");
                return;
        }

        switch (eStateChange)
        {
            case Enum_PlayerStateChange.forbidden:
                break;
            case Enum_PlayerStateChange.saveForwhile_moveEnd:
                if (eSavedAnimatorCommond_moveEnd == SwipeDir.None)
                {
                    eSavedAnimatorCommond_moveEnd = SwipeDir.Down;
                }
                break;
            case Enum_PlayerStateChange.changeImmediately:
                eSavedAnimatorCommond_moveEnd = SwipeDir.None;
                eMoveState = Enum_PlayerMoveState.crouch;

                //统计移动操作
                playerCount.AddPlayerActionTime(Enum_PlayerAction.Slide);
                //统计移动操作

                ShortTheCapsule();

                JumpSection4();

                rigidbody.AddForce(Vector3.down * fCrouchForce);

                if (eAnimatorState == Enum_PlayerAnimatorState.attackEnd)
                {
                    SheathBlade();
                }

                // Decides the animation and the sound together. A slide started from a jump uses
                // crouchJumping and the landing sound; otherwise it uses crouchWalk and the slide
                // sound.
                bool bWasJumping = eAnimatorState == Enum_PlayerAnimatorState.jump || eAnimatorState == Enum_PlayerAnimatorState.jumpDown;

                if (bWasJumping)
                {
                    eAnimatorState = Enum_PlayerAnimatorState.crouchJumping;
                }
                else
                {
                    eAnimatorState = Enum_PlayerAnimatorState.crouchWalk;
                }

                if (playerAnimator != null)
                {
                    playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
                }

                // 这也立马重置所有刚才设置的leg状态。
                eLegState = Enum_LegOnlyLayerState.idle;
                // The leg-only layer is reset to idle, which clears any leg action left over from
                // attacking.
                playerAnimator.SetInteger("iLegOnlyLayerState", (int)eLegState);

                if (bWasJumping)
                {
                    SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_RoleLuoDi);
                }
                else
                {
                    SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_RoleXiaHua);
                }

                // CrouchEnd runs after fCrouchTime. The key is kept in iCrouchKey, and a jump out
                // of the slide goes through CrouchInterrupt.
                iCrouchKey = TimeCounter.AddTimeData(fCrouchTime, CrouchEnd, null, true);

                if (CrouchStart_Callback != null)
                {
                    CrouchStart_Callback();
                }

                break;
            default:
                Debug.Log("不存在的动作改变类型");

                break;
        }
    }

    /// <summary>
    /// An attack starts only from a plain sprint. In every other movement state the input is
    /// refused and nothing is queued.
    /// </summary>
    public void CommandAttack_Moving()
    {
        Enum_PlayerStateChange eStateChange = Enum_PlayerStateChange.forbidden;
        switch (eMoveState)
        {
            case Enum_PlayerMoveState.sprint:
                eStateChange = Enum_PlayerStateChange.changeImmediately;
                break;
            case Enum_PlayerMoveState.idle:
                Debug.Log("不存在的动作状态");
                return;
            case Enum_PlayerMoveState.left:
            case Enum_PlayerMoveState.right:
            case Enum_PlayerMoveState.crouch:
            case Enum_PlayerMoveState.jump:
            case Enum_PlayerMoveState.jumpDown:
                eStateChange = Enum_PlayerStateChange.forbidden;
                break;
            default:
                Debug.Log("不存在的动作状态");
                return;
        }


        switch (eStateChange)
        {
            case Enum_PlayerStateChange.forbidden:
                return;
            case Enum_PlayerStateChange.saveForwhile_moveEnd:
                if (eSavedAnimatorCommond_moveEnd == SwipeDir.None)
                {
                    eSavedAnimatorCommond_moveEnd = SwipeDir.Down;
                }

                return;
            case Enum_PlayerStateChange.changeImmediately:

                // The attack begins at its first stage. The flag routes later swipes to the
                // attacking handlers.
                bAttack = true;
                eAttackState = Enum_AttackState.attack1;

                // 在进入攻击状态前保存攻击的触手点，因为攻击的目标将以此为准
                attackManager.SaveAttackStartPos();

                eAnimatorState = Enum_PlayerAnimatorState.attackBegin;

                if (playerAnimator != null)
                {
                    playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
                }
                break;
            default:
                Debug.Log("不存在的动作改变类型");
                return;
        }
    }

    /// <summary>
    /// During an attack, a jump is not performed directly. Up is stored in
    /// eSavedAnimatorCommond_attackEnd and AttackEnd is called. Swipes during a lateral move, a
    /// jumpDown or an airborne crouch are queued, as in the moving handler.
    /// </summary>
    public void CommandUp_Attacking()
    {
        Enum_PlayerStateChange eStateChange = Enum_PlayerStateChange.forbidden;
        switch (eMoveState)
        {
            case Enum_PlayerMoveState.sprint:
                eStateChange = Enum_PlayerStateChange.changeImmediately;
                break;
            case Enum_PlayerMoveState.crouch:
                if (bOnSurface)
                {
                    CrouchInterrupt();
                    eStateChange = Enum_PlayerStateChange.changeImmediately;
                }
                else
                {
                    eStateChange = Enum_PlayerStateChange.saveForwhile_moveEnd;
                }
                break;
            case Enum_PlayerMoveState.left:
            case Enum_PlayerMoveState.right:
            case Enum_PlayerMoveState.jumpDown:
                eStateChange = Enum_PlayerStateChange.saveForwhile_moveEnd;
                break;
            case Enum_PlayerMoveState.idle:
            case Enum_PlayerMoveState.jump:
                eStateChange = Enum_PlayerStateChange.forbidden;
                break;
            default:
                Debug.Log("不存在的动作状态");
                return;
        }


        switch (eStateChange)
        {
            case Enum_PlayerStateChange.forbidden:
                break;
            case Enum_PlayerStateChange.changeImmediately:

                eSavedAnimatorCommond_attackEnd = SwipeDir.Up;
                AttackEnd();

                break;
            case Enum_PlayerStateChange.saveForwhile_moveEnd:
                if (eSavedAnimatorCommond_moveEnd == SwipeDir.None)
                {
                    eSavedAnimatorCommond_moveEnd = SwipeDir.Up;
                }

                break;
            case Enum_PlayerStateChange.actionOnlyLeg:
                rigidbody.AddForce(0, fJumpForce, 0);

                eSavedAnimatorCommond_moveEnd = SwipeDir.None;
                eMoveState = Enum_PlayerMoveState.jump;

                ShortTheCapsule();

                eLegState = Enum_LegOnlyLayerState.jump;

                if (playerAnimator != null)
                {
                    playerAnimator.SetInteger("iLegOnlyLayerState", (int)eLegState);
                }

                break;
            default:
                Debug.Log("不存在的动作改变类型");
                break;
        }
    }

    /// <summary>
    /// While attacking, a lateral swipe moves the player and changes only the leg-only layer,
    /// leaving the upper-body attack animation playing. A swipe during a left move or a slide is
    /// queued. In the air, the player moves without any animation change.
    /// </summary>
    public void CommandLeft_Attacking()
    {
        Enum_PlayerStateChange eStateChange = Enum_PlayerStateChange.forbidden;
        switch (eMoveState)
        {
            case Enum_PlayerMoveState.sprint:
            case Enum_PlayerMoveState.right:
                eStateChange = Enum_PlayerStateChange.actionOnlyLeg;
                break;
            case Enum_PlayerMoveState.idle:
                eStateChange = Enum_PlayerStateChange.forbidden;
                break;
            case Enum_PlayerMoveState.left:
            case Enum_PlayerMoveState.crouch:
                eStateChange = Enum_PlayerStateChange.saveForwhile_moveEnd;
                break;
            case Enum_PlayerMoveState.jump:
            case Enum_PlayerMoveState.jumpDown:
                eStateChange = Enum_PlayerStateChange.moveWithNoAction;
                break;
            default:
                Debug.Log("不存在的动作状态");
                return;
        }

        switch (eStateChange)
        {
            case Enum_PlayerStateChange.forbidden:
                return;
            case Enum_PlayerStateChange.saveForwhile_moveEnd:
                if (eSavedAnimatorCommond_moveEnd == SwipeDir.None)
                {
                    eSavedAnimatorCommond_moveEnd = SwipeDir.Left;
                }

                return;
            case Enum_PlayerStateChange.actionOnlyLeg:
                if (!CanLeftMove())
                {
                    return;
                }

                DoLeftMove();

                eMoveState = Enum_PlayerMoveState.left;

                // The leg layer is set to left only when it is not showing a jump, so a jump on
                // the leg layer is not replaced.
                if (eLegState != Enum_LegOnlyLayerState.jump)
                {
                    eLegState = Enum_LegOnlyLayerState.left;
                    playerAnimator.SetInteger("iLegOnlyLayerState", (int)eLegState);
                }

                break;
            case Enum_PlayerStateChange.moveWithNoAction:
                if (!CanLeftMove())
                {
                    return;
                }

                DoLeftMove();

                eMoveState = Enum_PlayerMoveState.left;

                break;
            default:
                Debug.Log("不存在的动作改变类型");
                break;
        }
    }
}
