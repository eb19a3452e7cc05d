/*
 * Runs the character each frame in a lane-based runner. Update polls input, then skips everything
 * else while time is frozen; otherwise it runs the vertical watcher, commands, forward and turning
 * movement, model updates and the action timer, while FixedUpdate steps a three-section timed
 * jump. Collision enter and exit set bOnSurface and move the character between running and falling
 * states. Run speed is set only through ChangePlayerSpeedType, and RecoverPlayerSpeed chooses its
 * state from buff flags in a fixed priority, which the pause/resume-for-show pair relies on. The
 * file also covers blade visibility, the light/heavy model swap, an immunity check that can spend
 * a revive item, and bundle release on destroy.
 */
using UnityEngine;
using System.Collections.Generic;
using dradevan.Item;
using dradevan.Tools;
using dradevan;
using dradevan.framework;
/// <summary>
/// 角色场景中角色的管理类
/// </summary>
public partial class PlayerManager : MonoBehaviour
{
    /// <summary>
    /// 进入跳板碰撞
    /// </summary>
    /// <param name="colli"></param>
    void OnCollisionEnter(Collision colli)
    {
        //不管什么情况都接触地面，落地声效与特效，都应该出现
        bOnSurface = true;
        // This runs before the skill-show early return, so every contact gets the landing step
        // even when the state recovery below is skipped.
        JumpSection4();

        //假如当前动态为技能展示时
        if (eAnimatorState == Enum_PlayerAnimatorState.skillShow)
        {
            //理论上是不允许在等待buff叠加完成是有可能会碰上其他障碍，进入此方法的，
            //根本不可能出现在奔跑状态当中进入碰撞检测的可能
            //判错
            Debug.LogError("在技能展示动作中，发生了意外操作");
            // Returning here also skips the move-state recovery and EnterSurface_Callback, so a
            // contact during skill show leaves eMoveState unchanged.
            return;
        }

        //各处跳跃处理，碰撞恢复移动状态
        if (eMoveState == Enum_PlayerMoveState.jump)
        {
            // Both the jump and jumpDown move states end the same way with FloatEnd; the jump case
            // only adds a log, because OnCollisionExit normally switches to jumpDown before the
            // character is airborne.
            Debug.Log("OnCollisionEnter中发现eMoveState竟然还是" + eMoveState.ToString());
            FloatEnd();
        }
        else if (eMoveState == Enum_PlayerMoveState.jumpDown)
        {
            FloatEnd();
        }
        else if (eAnimatorState == Enum_PlayerAnimatorState.jumpDown
            && (eMoveState == Enum_PlayerMoveState.left || eMoveState == Enum_PlayerMoveState.right))
        {
            //这里，因为左右移动中，跳跃可以重置自己的移动速度，所以需要跳板中处理两个方法
            //1.碰撞体长到可以接触地面
            LongTheCapsule();
            //2.根据死亡状态，重新开始移动状态
            if (!dead)
            {
                // The capsule is lengthened even for a dead character, but the sprint animation
                // restarts only when alive.
                AnimatorSprint();
            }
        }
        else if (eMoveState == Enum_PlayerMoveState.crouch)
        {
            // A crouch that touches a surface finishes through the saved move-end action rather
            // than a float end.
            DoSavedAnimator_moveEnd();
        }

        // This is called after the state recovery above, so subscribers see the post-landing move
        // state.
        if (EnterSurface_Callback != null)
        {
            if (EnterSurface_Callback())
            {
                return;
            }
        }
    }

    /// <summary>
    /// 离开跳板碰撞
    /// </summary>
    void OnCollisionExit()
    {
        // Contact losses before the game has loaded are ignored entirely, so bOnSurface keeps its
        // previous value.
        if (!isLoadInGame)
        {
            return;
        }
        // The flag is cleared before the skill-show check, so the character counts as off the
        // surface even when the rest of the method is skipped.
        bOnSurface = false;
        if (eAnimatorState == Enum_PlayerAnimatorState.skillShow)
        {
            //理论上是不允许在等待buff叠加完成是有可能会碰上其他障碍，进入此方法的，
            //根本不可能出现在奔跑状态当中进入碰撞检测的可能
            //判错
            Debug.LogError("在技能展示动作中，发生了意外操作");
            return;
        }
        // Only running-type states, the crouch side states and CCShow turn a lost contact into a
        // fall; any other animator state, such as an ongoing jump, is left as it is.
        if (eAnimatorState == Enum_PlayerAnimatorState.sprint
            || eAnimatorState == Enum_PlayerAnimatorState.sprint_speedup
            || eAnimatorState == Enum_PlayerAnimatorState.sprint_ShengDong
            || eAnimatorState == Enum_PlayerAnimatorState.sprint_qing
            || eAnimatorState == Enum_PlayerAnimatorState.crouchLeft  //3月16日添加，在最后时左右跳跃时，消失掉基座
            || eAnimatorState == Enum_PlayerAnimatorState.crouchRight  //3月16日添加，在最后时左右跳跃时，消失掉基座
            || eAnimatorState == Enum_PlayerAnimatorState.CCShow //6月18日发现凯瑟琳展示时，消失底座跳板，视觉上会飘起来	
            )
        {
            // While bLarger is set, leaving a surface does not start a fall, although bOnSurface
            // has already been cleared above.
            if (playerBuff.bLarger)
            {
                //迪迦变大时依旧可以变小
                return;
            }
            // The fall sequence sets the move state to jumpDown and shortens the capsule, then
            // pushes the jumpDown animator state through the integer parameter; OnCollisionEnter
            // later ends it with FloatEnd.
            JumpSection4();
            eMoveState = Enum_PlayerMoveState.jumpDown;
            ShortTheCapsule();
            eAnimatorState = Enum_PlayerAnimatorState.jumpDown;
            playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
        }
    }

    /// <summary>
    /// 角色跑速度改变
    /// </summary>
    /// <param name="eSpeed">需要改变的速度的类型</param>
    public void ChangePlayerSpeedType(Enum_PlayerSpeedState eSpeed)
    {
        // Asking for the current state again only logs and returns, so fRunSpeed_Cur is not
        // recomputed; for example, if BuffManager.ins.fNormalSpeed changes while already in
        // normal, the new value is not picked up until the state changes.
        if (eSpeed == eSpeedState)
        {
            string ac = "重复的移动状态" + eSpeed.ToString();
            Debug.Log(ac);
            return;
        }

        // The state is stored before the switch, so the early returns in the speedDowning case
        // still leave eSpeedState set to speedDowning.
        eSpeedState = eSpeed;
        switch (eSpeed)
        {
            case Enum_PlayerSpeedState.speedItemJump:
                fRunSpeed_Cur = fSpeed_ItemJump;
                break;
            case Enum_PlayerSpeedState.huanjing:
                fRunSpeed_Cur = fRunSpeed_Huanjing;
                break;
            // PauseGame_ForShow uses this state to stop forward motion, and ResumeGame_ForShow
            // leaves it through RecoverPlayerSpeed.
            case Enum_PlayerSpeedState.nomove:
                //不会移动  5.18暴走小BOSS被buff，不能移动
                fRunSpeed_Cur = 0;
                break;
            case Enum_PlayerSpeedState.normal:
                fRunSpeed_Cur = BuffManager.ins.fNormalSpeed;
                // Leaving speed-up resets a speedup camera to gestureNormal in gesture mode and to
                // normal otherwise; any other camera state is left untouched.
                if (playerCamera.eNormalState == Enum_NormalCameraState.speedup)
                {
                    if (ConstValue.attrStageMode == Enum_StageMode.手势模式)
                    {
                        playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.gestureNormal);
                    }
                    else
                    {
                        playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.normal);
                    }
                }
                break;
            case Enum_PlayerSpeedState.speedUp:
                // The speed comes from the highest active buff, and the camera switches to speedup
                // only from one of the two normal camera states.
                SetSpeedType_SpeedUp();
                if (playerCamera.eNormalState == Enum_NormalCameraState.normal
                    || playerCamera.eNormalState == Enum_NormalCameraState.gestureNormal)
                {
                    playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.speedup);
                }
                break;
            case Enum_PlayerSpeedState.speedDowning:
                // The run speed starts from BuffManager.ins.fGraduallySpeed, which UpdateRoleSpeed
                // lowers each frame. The state is valid only during power-up with that speed still
                // above normal speed.
                fRunSpeed_Cur = BuffManager.ins.fGraduallySpeed;
                if (!playerBuff.bPowerUp)
                {
                    Debug.LogError("错误的进入了减速状态");
                    return;
                }
                if (fRunSpeed_Cur <= BuffManager.ins.fNormalSpeed)
                {
                    Debug.LogError("错误的进入了减速状态");
                    return;
                }
                // The deceleration rate covers the full gap from power speed to normal speed over
                // fGradually_PowerUp seconds, whatever the current speed is. For example, power
                // 20, normal 10 and fGradually_PowerUp 2 give 5 per second, which UpdateRoleSpeed
                // multiplies by Time.deltaTime.
                fAccelerate_Gradually = (BuffManager.ins.fPowerSpeed - BuffManager.ins.fNormalSpeed) / BuffManager.ins.fGradually_PowerUp;
                break;
            case Enum_PlayerSpeedState.powerUp:
                fRunSpeed_Cur = BuffManager.ins.fPowerSpeed;
                break;
            case Enum_PlayerSpeedState.processQTE:
                fRunSpeed_Cur = BuffManager.ins.fSpeedQTE;
                break;
            case Enum_PlayerSpeedState.speedLow:
                //小TIMES被缠住慢慢失去控制的那种，一格一格的那种
                fRunSpeed_Cur = BuffManager.ins.fSpeedLow;
                break;
            case Enum_PlayerSpeedState.lowSpeed_InMud:
                fRunSpeed_Cur = BuffManager.ins.fSpeedLowSpeed_InMud;
                break;
        }

    }

    /// <summary>
    /// 当加速来自不同状态时，改变的方法
    /// </summary>
    void SetSpeedType_SpeedUp()
    {
        // All three flags being clear is reported as an error, but the method still goes on and
        // assigns fTmp.
        if (!playerBuff.bSpeedUp
            && !playerBuff.bSkillBuff
            && !playerBuff.bChargeRunning)
        {
            Debug.LogError("纳尼，这应该是在加速状态中啊！");
        }
        // fTmp starts below any non-negative speed, so each active buff is compared against it and
        // the largest buff speed wins. For example, bSpeedUp giving 15 and bSkillBuff giving 18
        // results in 18.
        float fTmp = -1;
        if (playerBuff.bSpeedUp)
        {
            if (fTmp < BuffManager.fSpeedAfterSpeedUp)
            {
                fTmp = BuffManager.fSpeedAfterSpeedUp;
            }
        }
        if (playerBuff.bSkillBuff)
        {
            if (fTmp < BuffManager.ins.fSpeedAfterSkill)
            {
                fTmp = BuffManager.ins.fSpeedAfterSkill;
            }
        }
        if (playerBuff.bChargeRunning)
        {
            if (fTmp < BuffManager.ins.fSpeedChargerunning)
            {
                fTmp = BuffManager.ins.fSpeedChargerunning;
            }
        }
        // While bLarger is set, the character uses the charge-running speed as its candidate, like
        // charge running itself.
        if (playerBuff.bLarger)
        {
            if (fTmp < BuffManager.ins.fSpeedChargerunning)
            {
                fTmp = BuffManager.ins.fSpeedChargerunning;
            }
        }

        fRunSpeed_Cur = fTmp;
    }

    /// <summary>
    /// 恢复角色速度
    /// </summary>
    public void RecoverPlayerSpeed()
    {
        // Reaching this while in QTE speed is only logged; the state is still replaced below.
        if (eSpeedState == Enum_PlayerSpeedState.processQTE)
        {
            Debug.Log("这里应该是搞错了，快来查一查");
        }

        // An item jump overrides every buff, and the early return keeps the priority chain below
        // from running.
        if (bItemJump)
        {
            ChangePlayerSpeedType(Enum_PlayerSpeedState.speedItemJump);
            return;
        }

        // The order of this chain sets the priority. For example, with bPowerUp and bGradually set
        // together with bSpeedUp, the speedUp branch is reached first, so the gradual slowdown is
        // not entered. Charge running is also ranked above mud.
        if (playerBuff.bPowerUp && !playerBuff.bGradually)
        {
            ChangePlayerSpeedType(Enum_PlayerSpeedState.powerUp);
        }
        else if (playerBuff.bChargeRunning)
        {
            ChangePlayerSpeedType(Enum_PlayerSpeedState.speedUp);
        }
        else if (playerBuff.bLowSpeedInMud)
        {
            ChangePlayerSpeedType(Enum_PlayerSpeedState.lowSpeed_InMud);
        }
        else if (playerBuff.bSpeedUp || playerBuff.bSkillBuff || playerBuff.bChargeRunning)
        {
            ChangePlayerSpeedType(Enum_PlayerSpeedState.speedUp);
        }
        else if (playerBuff.bPowerUp && playerBuff.bGradually)
        {
            ChangePlayerSpeedType(Enum_PlayerSpeedState.speedDowning);
        }
        else if (playerBuff.bReduceSpeed)
        {
            ChangePlayerSpeedType(Enum_PlayerSpeedState.speedLow);
        }
        else if (GameMainBLL.viewModel == Enum_ViewModel.HuanJing)
        {
            //这个速度是欢乐无尽模式用的
            ChangePlayerSpeedType(Enum_PlayerSpeedState.huanjing);
        }
        else
        {
            ChangePlayerSpeedType(Enum_PlayerSpeedState.normal);
        }
    }

    /// <summary>
    /// 暂停主角
    /// </summary>
    public void PauseGame_ForShow(Enum_PauseTypeForShow eType)
    {
        // Pausing hides the shadow and freezes the selected counters before marking the game
        // paused. A boss show disables player input, while the other types pause BasicBoss
        // instead.
        ShowHideShadow(false);

        TimeCounter.PauseSomeCounter();
        GodBLL.gameState = Enum_GameState.Game_Action_Pause;
        if (eType == Enum_PauseTypeForShow.BossShow)
        {
            SetPlayerInput(false);
        }
        else
        {
            BasicBoss.Pause();
        }
        // Speed is set through the static ins, which OnDestroy clears only when it refers to this
        // component.
        ins.ChangePlayerSpeedType(Enum_PlayerSpeedState.nomove);

        //服务于高级boss的战前巨石下砸演出
        ConstValue.isHideUI = true;
    }

    /// <summary>
    /// 继续主角
    /// </summary>
    public void ResumeGame_ForShow(Enum_PauseTypeForShow eType)
    {
        // Resume mirrors the pause step by step, so it must be called with the same eType used to
        // pause, or input and the boss will not be restored on the right side.
        ShowHideShadow(true);

        TimeCounter.ResumeSomeCounter();
        GodBLL.gameState = Enum_GameState.Game_Running;
        if (eType == Enum_PauseTypeForShow.BossShow)
        {
            SetPlayerInput(true);
        }
        else
        {
            BasicBoss.Resume();
        }
        // The speed is chosen again from the current buffs rather than restored from a saved
        // value, so buffs that changed during the show take effect here.
        ins.RecoverPlayerSpeed();

        ConstValue.isHideUI = false;
    }

    #region 更新器
    // Update is called once per frame
    void Update()
    {
        // Before loading has finished, nothing runs, not even input polling.
        if (!isLoadInGame)
        {
            return;
        }
        // Input is polled before the timeScale check, so it keeps updating while time is frozen,
        // although movement does not.
        playerInput.Update();

        if (Time.timeScale == 0)
        {
            return;
        }

        // The order matters: the vertical watcher reads this frame's velocity, commands can change
        // state, and then position is applied using the resulting run speed.
        UpdateWatcher();
        CommandUpdate();
        UpdateRolePosition();
        UpdateLarger();
        UpdateMeterial();
        UpdateActionContinuous();
    }

    /// <summary>
    /// 监听器更新
    /// </summary>
    void UpdateWatcher()
    {
        UpdateVerticalWatcher();
    }

    /// <summary>
    /// 跳跃状态更新
    /// </summary>
    void UpdateJump()
    {
        //上一个阶段跟当前阶段不一致时
        if (eJumpSection != eOldJumpSection)
        {
            // On a section change the timer restarts at zero; otherwise it adds the fixed
            // timestep, because this method is driven from FixedUpdate.
            eOldJumpSection = eJumpSection;
            fTimeDelay = 0;
        }
        else
        {
            fTimeDelay += Time.fixedDeltaTime;
        }
        switch (eJumpSection)
        {
            case Enum_JumpSection.eSection1:    //第一段
                // The 1E-5 tolerance keeps floating-point error in the summed timesteps from
                // delaying the switch by one extra step.
                if (fTimeDelay > fTime1 - 1E-5f)
                {
                    // The value 0.02 matches Unity's default fixed timestep, so fTime2/0.02 counts
                    // the steps in section 2, and half of one step's speed change is added to
                    // fSpeed1. For example, fSpeed1 10, fSpeed2 6 and fTime2 0.2 give 10 steps and
                    // 4/10/2 = 0.2, so the result is 10.2.
                    float addSpeed = fSpeed1 + (fSpeed1 - fSpeed2) / (fTime2 / 0.02f) / 2; //第二阶段起始时刻的速度大小

                    Vector3 v3 = rigidbody.velocity;
                    v3.y = addSpeed;
                    rigidbody.velocity = v3;

                    JumpSection2(null);
                    eJumpSection = Enum_JumpSection.eSection2;
                    // Syncing eOldJumpSection here stops the next tick from treating the change as
                    // new, so the timer simply continues counting from zero.
                    eOldJumpSection = eJumpSection;
                    fTimeDelay = 0;
                }
                break;
            case Enum_JumpSection.eSection2: //第二段
                if (fTimeDelay > fTime2 - 1E-5f)
                {
                    float addSpeed = fSpeed2 + (fSpeed2 - fSpeed3) / (fTime3 / 0.02f) / 2; //第三阶段起始时刻的速度大小

                    Vector3 v3 = rigidbody.velocity;
                    v3.y = addSpeed;
                    rigidbody.velocity = v3;

                    eJumpSection = Enum_JumpSection.eSection3;
                    eOldJumpSection = eJumpSection;
                    fTimeDelay = 0;

                    JumpSection3(null);
                }
                break;
            case Enum_JumpSection.eSection3: //第三段
                if (fTimeDelay > fTime3 - 1E-5f)
                {
                    // The third section ends by setting the vertical speed to fSpeed3 for the
                    // constant-speed phase. Section 4 has no case, so once it is reached this
                    // method only keeps counting time.
                    float addSpeed = fSpeed3; //恒速阶段的速度大小

                    Vector3 v3 = rigidbody.velocity;
                    v3.y = addSpeed;
                    rigidbody.velocity = v3;

                    eJumpSection = Enum_JumpSection.eSection4;
                    eOldJumpSection = eJumpSection;
                    fTimeDelay = 0;

                    JumpSection4(null);
                }
                break;
        }
    }

    /// <summary>
    /// Y轴
    /// </summary>
    void UpdateVerticalWatcher()
    {
        Vector3 velocity = rigidbody.velocity;
        Enum_VerticalMoveState eCurVMove = Enum_VerticalMoveState.noMove;
        // A vertical speed within 0.001 of zero counts as no movement, so small physics jitter
        // does not flip the state between up and down.
        if (Mathf.Abs(velocity.y) < 1E-3)
        {
            eCurVMove = Enum_VerticalMoveState.noMove;
        }
        else if (velocity.y < 0)
        {
            eCurVMove = Enum_VerticalMoveState.down;
        }
        else
        {
            eCurVMove = Enum_VerticalMoveState.up;
        }
        //跳跃中，最高点刚刚出现
        if (eMoveState == Enum_PlayerMoveState.jump ||
            eMoveState == Enum_PlayerMoveState.jumpDown
            )
        {
            // The apex is found when the previous state was up and the current one is not; at that
            // point the code only logs suspicious conditions.
            if (eLastVMove == Enum_VerticalMoveState.up && eCurVMove != Enum_VerticalMoveState.up)
            {
                if (bOnSurface)
                {
                    Debug.Log("UpdateVerticalWatcher中最高点出发现bOnSurface为……" + bOnSurface.ToString());
                }
                if (Physics.gravity.y < baseGravity.y * fJumpHeightRate * fGravityRate * 0.9f)
                {
                    Debug.Log("UpdateVerticalWatcher中最高点出发现重力已经变化了");
                }
            }
        }

        //下一帧没有动才执行，避免卡住
        if (eLastVMove != Enum_VerticalMoveState.noMove && eCurVMove == Enum_VerticalMoveState.noMove)
        {
            fTime_noVmove = Time.time;
            bChangeV = true;
        }
        else if (bChangeV == true)
        {
            bChangeV = false;
        }

        eLastVMove = eCurVMove;
    }

    /// <summary>
    /// 角色移动速度
    /// </summary>
    void UpdateRoleSpeed()
    {
        // This is called only from UpdateRolePosition after its dead check, so the gradual
        // slowdown stops while the character is dead.
        if (
            playerBuff.bGradually//在火龙状态中的逐渐减速状态
            && eSpeedState == Enum_PlayerSpeedState.speedDowning
            )
        {
            // The shared BuffManager value is lowered, not a local copy, so ChangePlayerSpeedType
            // sees the reduced speed the next time it enters speedDowning.
            BuffManager.ins.fGraduallySpeed -= fAccelerate_Gradually * Time.deltaTime;
            fRunSpeed_Cur = BuffManager.ins.fGraduallySpeed;
        }
    }

    void FixedUpdate()
    {
        if (!isLoadInGame)
        {
            return;
        }
        UpdateJump();
    }

    /// <summary>
    /// 角色位置更新
    /// </summary>
    void UpdateRolePosition()
    {
        // The lost callback fires on every frame the character is below -30, and it fires before
        // the dead check, so a dead character can still trigger it.
        if (transform.position.y < -30.0f)
        {
            if (OnRoleLost != null)
            {
                OnRoleLost();
            }
        }
        if (dead)
        {
            return;
        }
        // fStraightAdd collects the forward distance used for scoring: straight runs and the tail
        // after a turn, but not the arc length travelled during the turn.
        float fStraightAdd = 0;

        UpdateRoleSpeed();

        if (turnData.bTurning)
        {
            float dis = fRunSpeed_Cur * Time.smoothDeltaTime;
            bool bToturn = true;
            float tmpDis = dis;

            // A turn first uses up the straight stretch before the curve; the part of this frame's
            // distance left over, tmpDis, goes into the arc.
            if (turnData.straightRemained > 0)
            {
                //剩余直线部分
                if (turnData.straightRemained > dis)
                {
                    turnData.straightRemained -= dis;
                    bToturn = false;
                    fStraightAdd += dis;
                    // posRoleInMiddle tracks the lane-centre point, and the lateral offset is
                    // added later; y is taken from the transform so physics keeps control of
                    // height.
                    posRoleInMiddle += transform.forward * dis;
                    posRoleInMiddle.y = transform.position.y;
                    transform.position = posRoleInMiddle;
                }
                else
                {
                    fStraightAdd += turnData.straightRemained;
                    tmpDis = dis - turnData.straightRemained;
                    turnData.straightRemained = 0;
                }
            }

            float fTailAdd = 0;

            //彻底转弯
            if (bToturn)
            {
                //弧度值
                float delta = tmpDis / turnData.fRadius;

                // Overshooting 90 degrees ends the turn, and the extra angle is turned back into
                // straight distance. For example, radius 10, accumulated 1.5 and delta 0.1 give
                // 0.0292 rad over, which is a tail of 0.292.
                if ((delta + turnData.angleAccumulated) > Mathf.PI / 2.0f)
                {
                    fTailAdd = (delta + turnData.angleAccumulated - Mathf.PI / 2.0f) * turnData.fRadius;

                    turnData.bTurning = false;
                    PlayerCamera cam = GetComponent<PlayerCamera>();
                    if (cam)
                    {
                        //这个方法中有累加计算，所以给多少就可以了
                        cam.SetTurnAngle(Mathf.Sign(turnData.turnAngle) * (turnData.angleAccumulated - Mathf.PI / 2.0f) * 180.0f / Mathf.PI);
                    }
                    //下面的逻辑不执行了
                }
                else
                {
                    //角度累加值
                    turnData.angleAccumulated += delta;
                    if (turnData.angleAccumulated < 0)
                    {
                        turnData.angleAccumulated = 0;
                    }
                    //恢复初始旋转
                    transform.localRotation = turnData.rotationStart;
                    //初始位置
                    Vector3 positionJive = turnData.poStart;
                    positionJive.y = transform.position.y;
                    transform.position = positionJive;

                    Vector3 v = (
                        Vector3.forward * Mathf.Sin(turnData.angleAccumulated)
                        + Vector3.right * (1 - Mathf.Cos(turnData.angleAccumulated)) * Mathf.Sign(turnData.turnAngle)
                        ) * turnData.fRadius;
                    v.y = 0;

                    transform.Translate(v);

                    posRoleInMiddle = transform.position;

                    //旋转
                    Quaternion rotation = turnData.rotationStart;
                    rotation *= Quaternion.AngleAxis(turnData.angleAccumulated * Mathf.Sign(turnData.turnAngle) * 180.0f / Mathf.PI, Vector3.up);
                    transform.localRotation = rotation;

                    PlayerCamera cam = GetComponent<PlayerCamera>();
                    if (cam)
                    {
                        cam.SetTurnAngle(-delta * Mathf.Sign(turnData.turnAngle) * 180 / Mathf.PI);
                    }
                }
            }
            //彻底转弯之后的直线部分
            if (!turnData.bTurning)//转弯完成
            {
                //角度归零
                Quaternion rotation = turnData.rotationStart;
                rotation *= Quaternion.AngleAxis(turnData.turnAngle, Vector3.up);
                transform.localRotation = rotation;

                //位置归零
                posRoleInMiddle = turnData.poStart;
                posRoleInMiddle.y = transform.position.y;
                transform.position = posRoleInMiddle;

                Vector3 v = (Vector3.forward * turnData.fRadius + Vector3.left * turnData.fRadius * Mathf.Sign(turnData.turnAngle));
                v.y = 0;
                // This Translate runs after the final rotation has been set, so its axes are the
                // post-turn ones. For a +90 degree turn, R forward plus R left in that frame
                // equals R ahead and R to the right in the start frame, which is where the arc
                // ends.
                transform.Translate(v);

                fStraightAdd += fTailAdd;

                // The overshoot from the arc is added as straight movement along the new heading,
                // and it is counted in the scored distance.
                transform.Translate(Vector3.forward * fTailAdd);

                posRoleInMiddle = transform.position;
                AdjustPositionAfterTurn();
                posRoleInMiddle.y = transform.position.y;
                transform.position = posRoleInMiddle;
            }
        }
        else
        {
            fStraightAdd += fRunSpeed_Cur * Time.smoothDeltaTime;
            posRoleInMiddle += transform.forward * fRunSpeed_Cur * Time.smoothDeltaTime;
            posRoleInMiddle.y = transform.position.y;
            transform.position = posRoleInMiddle;
        }

        // The callback runs after the forward move but before the lateral offset is applied.
        if (Distance_CallBack != null)
        {
            Distance_CallBack();
        }

        // Endless and gesture modes route the frame's distance to UpdateSumDis_Endless; other
        // modes add it to attrSumStraightDis_F.
        if (ConstValue.isEndless
            || ConstValue.attrStageMode == Enum_StageMode.无尽模式
            || ConstValue.attrStageMode == Enum_StageMode.欢乐无尽
            || ConstValue.attrStageMode == Enum_StageMode.手势模式
            )
        {
            //后面的逻辑都不用关心，只要记录距离就可以了
            UpdateSumDis_Endless(fStraightAdd);
        }
        else
        {
            attrSumStraightDis_F += fStraightAdd;
        }

        //以下为左右移动部分
        bool bLeftHit = false;
        bool bRightHit = false;
        // fCurPos grows when moving left and shrinks when moving right, and it is clamped to
        // fCurAim so it never overshoots the target lane.
        if (moveHorizon.eMoveState == Enum_HorizonMoveState.LeftMoving)
        {
            moveHorizon.fCurPos += moveHorizon.fSpeedH * Time.smoothDeltaTime;
            if (moveHorizon.fCurPos > moveHorizon.fCurAim)
            {
                moveHorizon.fCurPos = moveHorizon.fCurAim;
                moveHorizon.eMoveState = Enum_HorizonMoveState.NoMove;
                bLeftHit = true;
            }
        }
        else if (moveHorizon.eMoveState == Enum_HorizonMoveState.RightMoving)
        {
            moveHorizon.fCurPos -= moveHorizon.fSpeedH * Time.smoothDeltaTime;
            if (moveHorizon.fCurPos < moveHorizon.fCurAim)
            {
                moveHorizon.fCurPos = moveHorizon.fCurAim;
                moveHorizon.eMoveState = Enum_HorizonMoveState.NoMove;
                bRightHit = true;
            }
        }
        //以这个点为绝对位置进行偏移
        transform.Translate(Vector3.left * moveHorizon.fCurPos);

        // LeftEnd or RightEnd runs once, on the frame the target is reached, after the final
        // position has been applied.
        if (bLeftHit)
        {
            LeftEnd();
        }
        else if (bRightHit)
        {
            RightEnd();
        }
    }

    void UpdateActionContinuous()
    {
        // Death, a win or temporary immunity reset the timer, as does any move state other than
        // the five action states listed below.
        if (bDead || isWin || playerBuff.bImmunity_tmp)
        {
            fTime_ActionCur = 0;
            return;
        }

        //计算连击的成绩，修改为任何操作都能重置连击计数
        if (eMoveState == Enum_PlayerMoveState.crouch ||
            eMoveState == Enum_PlayerMoveState.jump ||
            eMoveState == Enum_PlayerMoveState.jumpDown ||
            eMoveState == Enum_PlayerMoveState.left ||
            eMoveState == Enum_PlayerMoveState.right)
        {
            fTime_ActionCur += Time.deltaTime;
        }
        else
        {
            fTime_ActionCur = 0;
        }
    }

    /// <summary>
    /// PlayerAI更新
    /// </summary>
    void UpdatePlayerAI()
    {
        // Any time above the interval is discarded when the counter resets, so commands come at
        // least fTime_AI_Interval apart.
        fTime_AI_Accumu += Time.deltaTime;
        if (fTime_AI_Accumu > fTime_AI_Interval)
        {
            fTime_AI_Accumu = 0;
            // The integer form of Random.Range excludes its upper bound, so the value is 0 to 3,
            // compared against the Enum_AICommand values; a value that matches no case does
            // nothing.
            int iText = UnityEngine.Random.Range(0, 4);
            switch ((int)iText)
            {
                case (int)Enum_AICommand.up:
                    AddCommandUp();
                    break;
                case (int)Enum_AICommand.down:
                    AddCommandDown();
                    break;
                case (int)Enum_AICommand.left:
                    AddCommandLeft();
                    break;
                case (int)Enum_AICommand.right:
                    AddCommandRight();
                    break;

                default:
                    break;
            }
        }
    }
    #endregion



    void OnDestroy()
    {
        // The static reference is cleared only if it points to this component, so a newer instance
        // that has already replaced it is left alone.
        if (ins == this)
        {
            ins = null;
        }
        ClearRes();
    }

    /// <summary>
    /// 清空Bundle资源
    /// </summary>
    private void ClearRes()
    {
        if (!string.IsNullOrEmpty(strRoleBundleName))
        {
            Manager_Memory.instance.ReleaseRes(strRoleBundleName, true);
            // Clearing the name makes a second call skip the release.
            strRoleBundleName = null;
        }
    }

    /// <summary>
    /// 拔刀
    /// </summary>
    public void DrawBlade()
    {
        // Each of the three blade methods does nothing unless the character is armored, then shows
        // exactly one group (hand, back or combined) and hides the other two. Null slots are
        // skipped, but the arrays themselves must exist.
        if (!bArmor)
        {
            return;
        }

        for (int i = 0; i < bladeInHand.Length; i++)
        {
            if (bladeInHand[i] != null)
            {
                bladeInHand[i].SetActive(true);
            }
        }
        for (int i = 0; i < bladeOnBack.Length; i++)
        {
            if (bladeOnBack[i] != null)
            {
                bladeOnBack[i].SetActive(false);
            }
        }

        for (int i = 0; i < bladeCombine.Length; i++)
        {
            if (bladeCombine[i] != null)
            {
                bladeCombine[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 收刀
    /// </summary>
    public void SheathBlade()
    {
        // This is the sheathed pose: only the back blades are visible.
        if (!bArmor)
        {
            return;
        }

        for (int i = 0; i < bladeInHand.Length; i++)
        {
            if (bladeInHand[i] != null)
            {
                bladeInHand[i].SetActive(false);
            }
        }
        for (int i = 0; i < bladeOnBack.Length; i++)
        {
            if (bladeOnBack[i] != null)
            {
                bladeOnBack[i].SetActive(true);
            }
        }

        for (int i = 0; i < bladeCombine.Length; i++)
        {
            if (bladeCombine[i] != null)
            {
                bladeCombine[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 合体刀状态
    /// </summary>
    public void CombineBlade()
    {
        // This is the combined pose: only the bladeCombine objects are visible.
        if (!bArmor)
        {
            return;
        }

        for (int i = 0; i < bladeInHand.Length; i++)
        {
            if (bladeInHand[i] != null)
            {
                bladeInHand[i].SetActive(false);
            }
        }
        for (int i = 0; i < bladeOnBack.Length; i++)
        {
            if (bladeOnBack[i] != null)
            {
                bladeOnBack[i].SetActive(false);
            }
        }

        for (int i = 0; i < bladeCombine.Length; i++)
        {
            if (bladeCombine[i] != null)
            {
                bladeCombine[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// 变慢一下，原名为：放慢时间显示慢镜头
    /// </summary>
    public void SlowTime()
    {
        Time.timeScale = fAttackTimeScale;
        // Invoke counts scaled time, so the real-time delay is fAttackTime_Slowing. For example,
        // timeScale 0.2 and fAttackTime_Slowing 1 give a 0.2 scaled delay, which is one real
        // second.
        ins.Invoke("TimeRestore", fAttackTimeScale * fAttackTime_Slowing);
    }

    /// <summary>
    /// 变换角色模式
    /// </summary>
    /// <param name="bArmor_">变重甲</param>
    public void ChangePlayerModel(bool bArmor_)
    {
        this.bArmor = bArmor_;
        if (bArmor)
        {
            // The qingjia child must exist, because its lookup result is used without a check;
            // zhongjia may be missing, in which case playerAnimator keeps its previous value.
            transform.FindChild("qingjia").gameObject.SetActive(false);
            Transform zhongjia = transform.FindChild("zhongjia");
            if (zhongjia != null)
            {
                zhongjia.gameObject.SetActive(true);
                playerAnimator = zhongjia.GetComponent<ThePlayerAnimator>();
            }
            ReLoadFlashControllerScrip();
        }
        else
        {
            Transform zhongjia = transform.FindChild("zhongjia");
            if (zhongjia != null)
            {
                zhongjia.gameObject.SetActive(false);
            }
            transform.FindChild("qingjia").gameObject.SetActive(true);
            playerAnimator = transform.FindChild("qingjia").GetComponent<ThePlayerAnimator>();

            // When switching back to the light model, a jump is ended outright. Otherwise, heavy
            // sprint states become the light sprint and the current state is pushed to the new
            // animator so it does not start from its default state.
            if (eMoveState == Enum_PlayerMoveState.jump)
            {
                JumpEnd();
            }
            else
            {
                if (eAnimatorState == Enum_PlayerAnimatorState.sprint
                || eAnimatorState == Enum_PlayerAnimatorState.sprint_speedup)
                {
                    eAnimatorState = Enum_PlayerAnimatorState.sprint_qing;
                }
                playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
            }
        }
    }

    /// <summary>
    /// 变换角色模式_主场景
    /// </summary>
    /// <param name="bArmor_">变重甲</param>
    public void ChangePlayerModel_MainMenu(bool bArmor_)
    {
        this.bArmor = bArmor_;
        if (bArmor)
        {
            transform.FindChild("qingjia").gameObject.SetActive(false);
            Transform zhongjia = transform.FindChild("zhongjia");
            if (zhongjia != null)
            {
                zhongjia.gameObject.SetActive(true);
                playerAnimator = zhongjia.GetComponent<ThePlayerAnimator>();
            }

            //收刀逻辑
            SheathBlade();
        }
        else
        {
            Transform zhongjia = transform.FindChild("zhongjia");
            if (zhongjia != null)
            {
                zhongjia.gameObject.SetActive(false);
            }
            transform.FindChild("qingjia").gameObject.SetActive(true);
            playerAnimator = transform.FindChild("qingjia").GetComponent<ThePlayerAnimator>();
        }
    }

    /// <summary>
    /// 角色是否在物体上
    /// </summary>
    public bool GetOnSurface()
    {
        return bOnSurface;
    }

    /// <summary>
    /// 角色动作状态
    /// </summary>
    public Enum_PlayerAnimatorState GetAnimatorState()
    {
        return eAnimatorState;
    }

    /// <summary>
    /// 角色移动状态
    /// </summary>
    /// <returns></returns>
    public Enum_PlayerMoveState GetMoveState()
    {
        return eMoveState;
    }

    /// <summary>
    /// 战车攻击状态
    /// </summary>
    /// <returns></returns>
    public Enum_AttackState GetAttackState()
    {
        return eAttackState;
    }

    /// <summary>
    /// 是否在攻击状态
    /// </summary>
    public bool IsAttacking()
    {
        return bAttack;
    }

    /// <summary>
    /// 场景宽度
    /// </summary>
    public float GetRoadWidth()
    {
        // The road width is the maximum lateral distance of the horizontal movement.
        return moveHorizon.fMaxDis;
    }

    /// <summary>
    /// 摄像机方向
    /// </summary>
    /// <returns></returns>
    public Vector3 GetCameraAim()
    {
        return playerCamera.GetCameraAim();
    }

    /// <summary>
    /// 角色跑的速度档次
    /// </summary>
    public Enum_PlayerSpeedState GetSpeedState()
    {
        return eSpeedState;
    }

    /// <summary>
    /// 是否无敌
    /// </summary>
    /// <returns></returns>
    public bool IsImmunity()
    {
        // The check is not a pure query. These flags are tested first, so a shield timer or a
        // revive item is spent only when none of them already protects the character.
        if (
            playerBuff.bImmunity_tmp
            || playerBuff.bImmunity_revive
            || playerBuff.bPowerUp
            || playerBuff.bLarger 
            || playerBuff.bLarger_delay//迪迦变大时也无敌
            || playerBuff.bChargeRunning
            || isWin
            )
        {
            return true;
        }
        // A shield counts as immunity, and its WuDi timer is cleared; -1 means no timer is
        // registered.
        if (playerBuff.bHudun)
        {
            if (BuffManager.ins.iWuDiKey != -1)
            {
                TimeCounter.ClearTimeDataAndCallback(BuffManager.ins.iWuDiKey);
            }
            else
            {
                Debug.LogError("有护盾的情况下没有iWuDiKey");
            }
            return true;
        }

        // A revive is spent when stored plus temporary items are above zero, outside 欢乐无尽 mode,
        // and when bForbiddenXingyun is not set. For example, 0 stored and 1 temporary leads
        // Use_XingYunShouHu to consume the temporary one.
        if ((GodBLL.publicData.GetItemNum(Enum_ItemID.Revive_2) + GameMainBLL.instance.uiRootBLL.iNum_temp_shouhu) > 0 && 
            ConstValue.attrStageMode != Enum_StageMode.欢乐无尽 &&  bForbiddenXingyun == false)
        {
            Use_XingYunShouHu(true);
            return true;
        }

        // Teach mode is checked last, so it grants immunity without spending anything only when
        // nothing above applied.
        if (isTeachModel)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 使用星运守护 此方法只在奥特曼使用时使用
    /// </summary>
    public void Use_XingYunShouHu_Evbelio()
    {
        //先加载星运守护音效
        LoadXingyun_Short();

        //检查是否首次出现复活道具
        string keyWord = Enum_PlayerPrefsKey.KeyTeach_Xingyun.ToString();
        // This plays the same tutorial, sound and effect as Use_XingYunShouHu, but spends no item
        // and does not touch the road nodes.
        if (!PlayerPrefs.HasKey(keyWord) && ConstValue.attrStageMode != Enum_StageMode.教学模式)
        {
            // Writing the key means the first-revive dialog appears only once, and never in 教学模式.
            ConstTools.SetPlayerPrefsState(keyWord, 0);
            GameMainBLL.instance.LoadTeachDialog(Enum_TeachDialogType.FirstXingyun);
        }

        //播放复活音效和复活特效
        SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_Xingyunshouhu);
        InitXingyun_Always();
        Effect_XingYunShouHu();
    }
    /// <summary>
    /// 使用星运守护
    /// </summary>
    /// <param name="checkNum">检查复活条件（复活道具数量>0）</param>
    /// <returns>返回是否成功使用</returns>
    public bool Use_XingYunShouHu(bool checkNum)
    {
        // With checkNum false the count check is skipped, but one revive is still spent: the
        // temporary count if it is positive, otherwise ChangeItemNum(Revive_2, -1) whatever the
        // stored amount is.
        if (!checkNum || GodBLL.publicData.GetItemNum(Enum_ItemID.Revive_2) > 0 || GameMainBLL.instance.uiRootBLL.iNum_temp_shouhu > 0)
        {
            //先加载星运守护音效
            LoadXingyun_Short();

            //消耗复活道具
            if (GameMainBLL.instance.uiRootBLL.iNum_temp_shouhu > 0)
            {
                GameMainBLL.instance.uiRootBLL.iNum_temp_shouhu--;
            }
            else
            {
                GodBLL.publicData.ChangeItemNum(Enum_ItemID.Revive_2, -1);
            }

            //显示出当前角色下最后一个地板
            currentRoadNode.ShowHideWuDiGround(true);

            //设置出当前地板上平台下一个地板为不可以破坏状态
            currentRoadNode.ShowNextRoadWuDiGround();

            //检查是否首次出现复活道具
            string keyWord = Enum_PlayerPrefsKey.KeyTeach_Xingyun.ToString();
            if (!PlayerPrefs.HasKey(keyWord) && ConstValue.attrStageMode != Enum_StageMode.教学模式)
            {
                ConstTools.SetPlayerPrefsState(keyWord, 0);
                GameMainBLL.instance.LoadTeachDialog(Enum_TeachDialogType.FirstXingyun);
            }

            //播放复活音效和复活特效
            SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_Xingyunshouhu);
            InitXingyun_Always();
            Effect_XingYunShouHu();
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 分解角色，
    /// </summary>
    public void DecomposeRole()
    {
        // This clears every flag IsImmunity checks except isTeachModel, and bForbiddenXingyun
        // blocks the revive path. After this call IsImmunity returns false unless the game is in
        // teach mode.
        playerBuff.bHudun = false;
        playerBuff.bImmunity_tmp = false;
        playerBuff.bImmunity_revive = false;
        playerBuff.bPowerUp = false;
        playerBuff.bLarger = false;
        playerBuff.bLarger_delay = false;
        playerBuff.bChargeRunning = false;
        bForbiddenXingyun = true;

        //如果胜利了，胜利光效就取消;这里容易没执行清除，造成卡死
        if (isWin)
        {
            Debug.LogError("玩家已经胜利，这是什么情况！！？？");
        }
        // isWin is cleared after the log, so a win in progress is cancelled either way.
        isWin = false;
    }


    /// <summary>
    /// 战车变身入口
    /// </summary>
    void EquipArmor_Root()
    {
        if (bDead)
        {
            return;
        }
        // No transformation happens when the form type equals EnumLength.
        if (GodBLL.formType_NSNS == RoleData.NSNS_FormType.EnumLength)
        {
            return;
        }
        // The first nMaxJieLi calls use the relay path, unless relay is forbidden or the character
        // is charge running. For example, with nMaxJieLi 2, calls 1 and 2 relay and the third goes
        // to EquipArmor.
        if (nCountJieLi < nMaxJieLi && !bJinZhiJieLi && !playerBuff.bChargeRunning)
        {
            EquipArmor_NSNS();
            nCountJieLi++;
        }
        else
        {
            EquipArmor();
        }
    }

    /// <summary>
    /// 变身重甲
    /// </summary>
    void EquipArmor()
    {
        // Temporary immunity set here makes IsImmunity return true and resets the action timer
        // until StopAndChangeModel clears it.
        angerValue = 0;
        bArmoring = true;
        playerBuff.bImmunity_tmp = true;
        //播放吉利特效
        EffectManager.LoadEffect("Eff_Role_bianshen", GetGuadian_Heart(), new Vector3(0, -0.65f, 0), Quaternion.identity);
        // A new model change is scheduled only when no key is pending; iKeyEquip must be set back
        // to -1 before the next transformation can be scheduled.
        if (iKeyEquip == -1)
        {
            iKeyEquip = TimeCounter.AddTimeData(fCloseDoorDelay, new TimeData.TimeOut(ChangeModel_New));
        }
        else
        {
            Debug.LogError("严重错误！");
        }
        GameMainBLL.instance.uiRootBLL.ShowUIEffect_WithAnchor("Eff_DanMu_Center_FansJieli", new Vector3(0, 0, 0), new Vector3(1, 1, 1), UIAnchor.Side.Center);
        if (OnAngerChange != null)
        {
            // Listeners are told the anger value is now 0, right after the reset above.
            OnAngerChange(angerValue, 0, false, false);
        }

    }

    /// <summary>
    /// 变身
    /// </summary>
    void StopAndChangeModel(List<object> nouse)
    {
        bArmoring = false;
        playerBuff.bImmunity_tmp = false;
        // Input is disabled directly because the PlayerShow pause below pauses BasicBoss instead
        // of input. That pause also sets the speed to nomove until ResumeGame_ForShow is called.
        SetPlayerInput(false);
        ins.PauseGame_ForShow(Enum_PauseTypeForShow.PlayerShow);
        ChangePlayerModel(true);
        // The move state is set to sprint before AnimatorSprint, so the new heavy model starts in
        // the running state.
        eMoveState = Enum_PlayerMoveState.sprint;
        AnimatorSprint();
    }
}
