/*
 * Turns swipe and tap commands into changes of the player's movement, attack and animator state,
 * and handles death, revival, the skill show, turning and collider resizing. Each command reads
 * eMoveState and then does one of three things: it acts at once, it parks a SwipeDir in one of two
 * saved slots (moveEnd or attackEnd), or it drops the input. Commands wait in a FIFO queue, and
 * CommandUpdate runs one per call. When an animation ends, its callback (LeftEnd, RightEnd,
 * JumpEnd, CrouchEnd, FloatEnd, AttackEnd, SheathEnd) puts eMoveState back to sprint, crouch or
 * jumpDown. It then re-enqueues the parked command, so that command runs against the new state.
 */
using UnityEngine;
using System.Collections.Generic;
using dradevan;
using dradevan.Tools;

public partial class PlayerManager : MonoBehaviour
{
	#region 移动、攻击、跳跃、特殊等动作状态切换命令
	/// <summary>
	/// Works in two stages: the first switch sorts eMoveState into a change type, and the second
	/// applies it. Sprint or left moves one lane and also updates the leg layer. Right or crouch
	/// parks Right until the move ends. Jump or jumpDown moves the lane but leaves the animator
	/// alone. Any other state logs and changes nothing.
	/// </summary>
	public void CommandRight_Attacking() //滑动方向右，攻击中进行的状态切换
	{
		Enum_PlayerStateChange eTemp = Enum_PlayerStateChange.forbidden;

		switch (eMoveState)
		{
			//奔跑、左移 可以执行右移命令、并且动作切换可以执行
			case Enum_PlayerMoveState.sprint:
			case Enum_PlayerMoveState.left:
				eTemp = Enum_PlayerStateChange.actionOnlyLeg;
				break;

			//静止状态 禁止状态切换
			case Enum_PlayerMoveState.idle:
				eTemp = Enum_PlayerStateChange.forbidden;
				break;

			//右移下腰动作中 等上一个动作结束后执行命令，因为上一个移动跳跃动作会自动开始向奔跑衔接
			case Enum_PlayerMoveState.right:
			case Enum_PlayerMoveState.crouch:
				eTemp = Enum_PlayerStateChange.saveForwhile_moveEnd;
				break;

			//跳跃、跳落 可立即执行右移命令、但是动作切换不允许，因为上一个动作没结束
			case Enum_PlayerMoveState.jump:
			case Enum_PlayerMoveState.jumpDown:
				eTemp = Enum_PlayerStateChange.moveWithNoAction;
				break;

			default:
				Debug.Log("不存在的动作状态");
				return;
		}


		switch (eTemp)
		{
			case Enum_PlayerStateChange.forbidden:
				return;
			case Enum_PlayerStateChange.saveForwhile_moveEnd:
				// Only the first deferred swipe is kept. Later swipes are ignored until
				// DoSavedAnimator_moveEnd or a lane move resets the slot to None.
				if (eSavedAnimatorCommond_moveEnd == SwipeDir.None)
				{
					eSavedAnimatorCommond_moveEnd = SwipeDir.Right;
				}
				return;
			case Enum_PlayerStateChange.actionOnlyLeg:
				// This check has to come before DoRightMove, because DoRightMove increments
				// playerCurrentRoad without checking the lane itself.
				if (!CanRightMove())
				{ 
					return;
				}
				DoRightMove();
				eMoveState = Enum_PlayerMoveState.right;
				// The leg layer is not touched while it is in jump, so the airborne leg pose set
				// by LeftEnd/RightEnd stays in place.
				if (eLegState != Enum_LegOnlyLayerState.jump)
				{
					eLegState = Enum_LegOnlyLayerState.right;
					playerAnimator.SetInteger("iLegOnlyLayerState", (int)eLegState);
				}
				return;
			case Enum_PlayerStateChange.moveWithNoAction:
				if (!CanRightMove())
				{
					return;
				}
				DoRightMove();
				eMoveState = Enum_PlayerMoveState.right;
				return;

			default:
				Debug.Log("不存在的动作改变类型");
				return;
		}

	}//右
	/// <summary>
	/// A down swipe during an attack cuts the attack short when sprinting or airborne. It goes
	/// through AttackEnd rather than straight to a crouch, so the blade is sheathed and bAttack is
	/// cleared first. During a lateral move it waits for the move to end. Idle and crouch drop it.
	/// </summary>
	public void CommandDown_Attacking() //滑动方向下，攻击中进行的状态切换
	{
		Enum_PlayerStateChange eTemp = Enum_PlayerStateChange.forbidden;

		switch (eMoveState)
		{
			//奔跑、跳起、跳落 可立即执行下腰命令、动作切换可执行
			case Enum_PlayerMoveState.sprint:
			case Enum_PlayerMoveState.jump:
			case Enum_PlayerMoveState.jumpDown:
				eTemp = Enum_PlayerStateChange.changeImmediately;
				break;

			//静止状态 禁止状态切换
			case Enum_PlayerMoveState.idle:
				eTemp = Enum_PlayerStateChange.forbidden;
				break;

			//左右移动中 等上一个动作结束后执行命令，因为上一个移动跳跃动作会自动开始向奔跑衔接
			case Enum_PlayerMoveState.left:
			case Enum_PlayerMoveState.right:
				eTemp = Enum_PlayerStateChange.saveForwhile_moveEnd;
				break;

			//下腰状态 等上一个动作结束，但是禁止这种输入
			case Enum_PlayerMoveState.crouch:
				eTemp = Enum_PlayerStateChange.forbidden;
				break;

			default:
				Debug.Log("不存在的动作状态");
				return;
		}


		switch (eTemp)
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
				// Unlike the other slots, this write overwrites any pending value, including a
				// saved Attack. AttackEnd then takes its last branch: bAttack becomes false and
				// DoSavedAnimator_attackEnd queues CommandDown.
				eSavedAnimatorCommond_attackEnd = SwipeDir.Down;
				AttackEnd();
				return;

			default:
				Debug.Log("不存在的动作改变类型");
				return;
		}
	}//下
	/// <summary>
	/// A tap during an attack is only ever deferred, never run at once. In sprint, idle or jumpDown
	/// it parks Attack, and AttackEnd later chains the combo through ContinueAttack. In lateral,
	/// crouch or jump states it is dropped.
	/// </summary>
	public void CommandAttack_Attacking() //点击屏幕，攻击中进行的状态切换
	{
		Enum_PlayerStateChange eTemp = Enum_PlayerStateChange.forbidden;

		switch (eMoveState)
		{
			//奔跑、空中静止、跳落 等上一个动作结束后再执行，将延后的动作保存。
			case Enum_PlayerMoveState.sprint:
			case Enum_PlayerMoveState.idle:
			case Enum_PlayerMoveState.jumpDown:
				eTemp = Enum_PlayerStateChange.saveForwhile_attackEnd;
				break;
			//左右移动、下腰、跳跃中 禁止在此时攻击的操作，通过eMoveState.left等的回调响应来执行
			//精灵 和身 所有动作执行中都无法攻击，通过eAttackState来寄存攻击的操作。
			case Enum_PlayerMoveState.left:
			case Enum_PlayerMoveState.right:
			case Enum_PlayerMoveState.crouch:
			case Enum_PlayerMoveState.jump:
				eTemp = Enum_PlayerStateChange.forbidden;
				break;

			default:
				Debug.Log("不存在的动作状态");
				return;
		}


		switch (eTemp)
		{
			case Enum_PlayerStateChange.forbidden:
				return;
			case Enum_PlayerStateChange.saveForwhile_attackEnd:
				if (eSavedAnimatorCommond_attackEnd == SwipeDir.None)
				{
					eSavedAnimatorCommond_attackEnd = SwipeDir.Attack;
				}
				return;

			default:
				Debug.Log("不存在的动作改变类型");
				return;
		}
	}//攻击

	/// <summary>
	/// Steps the combo through attack1→2→3→4 and back to 1. Each step records the attack start
	/// position and redraws the blade. crouchAttack is left unchanged, and attack5 or any other
	/// value only logs. A false bAttack only logs, and the step still happens.
	/// </summary>
	public void ContinueAttack()
	{
		if (!bAttack)
		{
			Debug.Log("卧槽，ContinueAttack里竟然不处于攻击状态");
		}
		switch (eAttackState)
		{
			case Enum_AttackState.attack1:
				eAttackState = Enum_AttackState.attack2;
				attackManager.SaveAttackStartPos();
				DrawBlade();
				break;
			case Enum_AttackState.attack2:
				eAttackState = Enum_AttackState.attack3;
				attackManager.SaveAttackStartPos();
				DrawBlade();
				break;
			case Enum_AttackState.attack3:
				eAttackState = Enum_AttackState.attack4;
				attackManager.SaveAttackStartPos();
				DrawBlade();
				break;
			case Enum_AttackState.attack4:
				eAttackState = Enum_AttackState.attack1;
				attackManager.SaveAttackStartPos();
				DrawBlade();
				break;
			case Enum_AttackState.crouchAttack:
				break;
			case Enum_AttackState.attack5:
				Debug.Log("卧槽，ContinueAttack里出现重大错误，attack5");
				break;
			default:
				Debug.Log("卧槽，ContinueAttack里出现重大错误");
				break;
		}
	}


	/// <summary>
	/// Left swipe when not attacking. In sprint or right it changes lanes at once with no animator
	/// change; in left it parks Left; idle drops it. Crouch, jump and jumpDown fall into the
	/// default branch, which logs and returns without changing anything.
	/// </summary>
	void CommandLeft_Huanjing() //滑动方向左，平时进行的状态切换
	{
		Enum_PlayerStateChange eTemp = Enum_PlayerStateChange.forbidden;

		switch (eMoveState)
		{
			//奔跑、右移 可以执行左移命令、动作切换可以执行
			case Enum_PlayerMoveState.sprint:
			case Enum_PlayerMoveState.right:
				eTemp = Enum_PlayerStateChange.moveWithNoAction;
				break;

			//静止状态 禁止状态切换
			case Enum_PlayerMoveState.idle:
				eTemp = Enum_PlayerStateChange.forbidden;
				break;

			//左移动作中 等上一个动作结束后执行命令
			case Enum_PlayerMoveState.left:
				eTemp = Enum_PlayerStateChange.saveForwhile_moveEnd;
				break;

			case Enum_PlayerMoveState.crouch:
			case Enum_PlayerMoveState.jump:
			case Enum_PlayerMoveState.jumpDown:
			default:
				Debug.Log("不存在的动作状态");
				return;
		}


		switch (eTemp)
		{
			case Enum_PlayerStateChange.forbidden:
				return;
			case Enum_PlayerStateChange.saveForwhile_moveEnd:
				if (eSavedAnimatorCommond_moveEnd == SwipeDir.None)
				{
					eSavedAnimatorCommond_moveEnd = SwipeDir.Left;
				}
				return;
			case Enum_PlayerStateChange.moveWithNoAction:
				if (!CanLeftMove())
				{
					return;
				}
				DoLeftMove();
				eMoveState = Enum_PlayerMoveState.left;
				return;

			default:
				Debug.Log("不存在的动作改变类型");
				return;
		}

	}//左
	/// <summary>
	/// Mirror of CommandLeft_Huanjing: sprint or left moves right at once, right parks Right, idle
	/// drops it, and crouch or airborne states log and return.
	/// </summary>
	void CommandRight_Huanjing() //滑动方向右，平时进行的状态切换
	{
		Enum_PlayerStateChange eTemp = Enum_PlayerStateChange.forbidden;

		switch (eMoveState)
		{
			//奔跑、左移 可以执行右移命令、动作切换可以执行
			case Enum_PlayerMoveState.sprint:
			case Enum_PlayerMoveState.left:
				eTemp = Enum_PlayerStateChange.moveWithNoAction;
				break;

			//静止状态 禁止状态切换
			case Enum_PlayerMoveState.idle:
				eTemp = Enum_PlayerStateChange.forbidden;
				break;

			//右移动作中 等上一个动作结束后执行命令
			case Enum_PlayerMoveState.right:
				eTemp = Enum_PlayerStateChange.saveForwhile_moveEnd;
				break;

			case Enum_PlayerMoveState.crouch:
			case Enum_PlayerMoveState.jump:
			case Enum_PlayerMoveState.jumpDown:
			default:
				Debug.Log("不存在的动作状态");
				return;
		}


		switch (eTemp)
		{
			case Enum_PlayerStateChange.forbidden:
				return;
			case Enum_PlayerStateChange.saveForwhile_moveEnd:
				if (eSavedAnimatorCommond_moveEnd == SwipeDir.None)
				{
					eSavedAnimatorCommond_moveEnd = SwipeDir.Right;
				}
				return;
			case Enum_PlayerStateChange.moveWithNoAction:
				if (!CanRightMove())
				{
					return;
				}
				DoRightMove();
				eMoveState = Enum_PlayerMoveState.right;
				return;

			default:
				Debug.Log("不存在的动作改变类型");
				return;
		}

	}//右
	public void DoLeftMove()
	{
		// Callers check CanLeftMove first. The lane index is decremented with no bounds check
		// here.
		playerCount.AddPlayerActionTime(Enum_PlayerAction.MoveLeft);
		//向左侧移动一个仓道。
		playerCurrentRoad = (Enum_PlayerCurrentRoad)(playerCurrentRoad - 1);//移到左侧道路

		//移动座标进行设置
		moveHorizon.eMoveState = Enum_HorizonMoveState.LeftMoving;

		//考虑到加载时，可能出现角色已经移动到某一侧，而左右操作未完成，因此切换到角色应该处于的位置
		switch (playerCurrentRoad)
		{
			case Enum_PlayerCurrentRoad.Left:
				moveHorizon.fCurAim = moveHorizon.fMaxDis;
				break;
			case Enum_PlayerCurrentRoad.Middle:
				moveHorizon.fCurAim = 0;
				break;
			case Enum_PlayerCurrentRoad.Right:
			default:
				Debug.Log("在CommondLeft中出现错误，无效的playerCurrentRoad");
				break;
		}
		// A lane move uses up any deferred move swipe, so a stale one can't fire after this move
		// ends.
		eSavedAnimatorCommond_moveEnd = SwipeDir.None;
	}
	/// <summary>
	/// Mirror of DoLeftMove, where Right is −fMaxDis. Middle→Right targets −fMaxDis, and
	/// Left→Middle targets 0.
	/// </summary>
	public void DoRightMove()
	{
		playerCount.AddPlayerActionTime(Enum_PlayerAction.MoveRight);
		//向右侧移动一个仓道。
		playerCurrentRoad = (Enum_PlayerCurrentRoad)(playerCurrentRoad + 1);//移到右侧道路

		//移动座标进行设置
		moveHorizon.eMoveState = Enum_HorizonMoveState.RightMoving;

		//考虑到加载时，可能出现角色已经移动到某一侧，而左右操作未完成，因此切换到角色应该处于的位置
		switch (playerCurrentRoad)
		{
			case Enum_PlayerCurrentRoad.Right:
				moveHorizon.fCurAim = -moveHorizon.fMaxDis;
				break;
			case Enum_PlayerCurrentRoad.Middle:
				moveHorizon.fCurAim = 0;
				break;
			case Enum_PlayerCurrentRoad.Left:
			default:
				Debug.Log("在CommondRight中出现错误，无效的playerCurrentRoad");
				break;
		}
		eSavedAnimatorCommond_moveEnd = SwipeDir.None;
	}


	#endregion



	/// <summary>
	/// Runs the death sequence once. It returns early after a win (logging an error) or when bDead
	/// is already set, and a relay in progress is cancelled with an error log.
	/// </summary>
	public void DoDead() //角色死亡
	{
		GameMainBLL.instance.uiRootBLL.ShowHideCountDownTime(false);

		if(isWin)
		{
			ConstTools.LogError("严重错误，在胜利之后死亡");
			return;
		}

		Debug.Log("进入DoDead函数，当前死亡状态bDead为" + bDead);
		if (bDead)
		{
			return;
		}

		if(bJieliProcessing)
		{
			bJieliProcessing = false ;
			ConstTools.LogError("严重错误，在接力过程中死亡");
		}

		string strDeadType = string.Empty ;
		if(enumDeadReason == Enum_DeadReason.ColliderItem)
		{
			strDeadType = strDeadItemName ;
		}
		else
		{
			strDeadType = enumDeadReason.ToString() ;
		}
		int iLevel = GodBLL.roleData[(int)(GodBLL.roleType)].level ;
		int iWeaponLevel = GodBLL.roleData[(int)(GodBLL.roleType)].levelWeapon ;
		int iCamailLevel = GodBLL.roleData[(int)(GodBLL.roleType)].levelCamail ; 
		int iShoeLevel = GodBLL.roleData[(int)(GodBLL.roleType)].levelShoes ; 
		// Records the death position and flags the player dead before anything else runs. The tag
		// change lets code that looks up objects by tag tell a dead player from a live one.
		posDead = this.transform.position;
		dead = true;
		playerCount.PlayerDead();


		this.transform.tag = "PlayerDead";
		// Only a crouch has a running crouch timer, so only then is its key cleared, which stops
		// the crouch-end callback from firing later.
		if (eMoveState == Enum_PlayerMoveState.crouch)
		{
			TimeCounter.ClearTimeData(iCrouchKey);
		}

		// Clears the queue, buffs, callbacks and special timers, then disables input, so nothing
		// already queued or scheduled can act on the dead player.
		ClearCommand();
		ClearBuffs();
		ClearCallback();
		ClearSpecialTimeCounter();
		SetPlayerInput(false);
		bForbiddenXingyun = false;

		BasicBoss.Pause();

		// ActionAfterDead is scheduled 0.5 seconds later. The game state moves to a UI pause and
		// the game-over coroutine starts with arguments false and 0.
		TimeCounter.AddTimeData(0.5f, ActionAfterDead, null, false, null, -1);
		GodBLL.gameState = Enum_GameState.Game_UI_Pause;

		StartCoroutine(GameOverEvent(false, 0));



		eAnimatorState = Enum_PlayerAnimatorState.dead;
		playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);

		JumpSection4();
		
		
		// In endless mode a boss that is alive and active is re-initialised. Road deletion
		// counters and some TimeCounter counters are paused here, and DoRevive resumes both.
		if (ConstValue.isEndless && BasicBoss.AliveAndActive())
		{
			BasicBoss.ins.InitBoss_ForEndless();
		}
		dradevan.Road.RoadManager.ins.PauseAllDeleteCounter();
		TimeCounter.PauseSomeCounter();

		playerView.ActionAfterDead(false);

		SetPlayerBorder(false);
	}
    /// <summary>
    /// Reverses DoDead in a set order while bReviving is true: it resumes the game timer, counts
    /// the revive, clears dead, resets buffs and speed, puts the player back on the road, and
    /// restores the "Player" tag. After that it resumes the boss, refills hearts, and re-enables
    /// input. SetPlayerInput may still refuse in teach, larger or gesture mode.
    /// </summary>
    public void DoRevive() //角色本体复活
    {
		bReviving = true ;

		GameMainBLL.instance.uiRootBLL.Resume_TimeGame_Curr();
		playerCount.PlayerRevive();
		//设置角色变量
		GodBLL.iRevive_InStage++;
		dead = false;
		eReviveType = Enum_PlayerReviveType.NoumenonRevive;
		//复原角色的影子
		if (objPlayerShadow != null)
		{
			objPlayerShadow.SetActive(true);
		}


		//消除身上所有buff的效果，角色当前速度清零。
		IncompleteReset();
		ResetFormSpeed();

		//进入场景
		ResetPlayerPos_V();
		this.transform.tag = "Player";


		//boss复活、角色使用buff盾、角色信息重置（行为统计获取清零、血量回满）。角色对ui和动作的操作
		BasicBoss.Resume();
		SetPlayerMaxHeart();
		iHeart = iMaxHeart;
		// Listeners get the new heart count, the maximum, and 0 as the third argument.
		if (OnHeartChange != null)
		{
			OnHeartChange(iHeart, iMaxHeart, 0);
		}
		SetPlayerInput(true);


		EffectManager.LoadEffect("Player_Revive", transform, Vector3.zero, Quaternion.identity);
		
		
		// Gesture mode uses its own normal camera state. Both cases blend over 0.5 seconds.
		if(ConstValue.attrStageMode != Enum_StageMode.手势模式)
			playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.normal, 0.5f);
		else
			playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.gestureNormal, 0.5f);





		ActiveImmunityRevive();
		
		// These resumes match the pauses in DoDead.
		dradevan.Road.RoadManager.ins.ResumeAllDeleteCounter();
		TimeCounter.ResumeSomeCounter();

		if (ConstValue.attrStageMode != Enum_StageMode.手势模式)
		{
			BuffManager.ins.ChargeRunning_StartGame(100);
		}

		bReviving = false ;
	}
	/// <summary>
	/// Spawns the skill effect chosen by form. It is made a sibling of the player, so it doesn't
	/// follow the player's own transform. It is placed at the player's position with world x set to
	/// 0 and given the player's rotation. A sound named after the same prefab plays, then
	/// action_OnDoSkill fires if anything is subscribed.
	/// </summary>
	public void DoSkill() //发动天神技
	{
		string strSkillPrebName = GetSkillPrebName(); //根据类型来决定天神技哪个预设体，由角色类型和形态来决定
		Transform transSkillEffect = EffectManager.LoadEffect(strSkillPrebName, null);
		transSkillEffect.parent = this.transform.parent;
		Vector3 posLater = base.transform.position;
		posLater.x = 0;
		transSkillEffect.position = posLater ;
		transSkillEffect.rotation = base.transform.rotation;

		string effSoundName = "Sound_Eff_" + strSkillPrebName;
		SoundManager.PlaySoundEffect_Evbelio(effSoundName);


	


		if(action_OnDoSkill != null)
		{
			action_OnDoSkill();
		}
	}
	public void DoSkillShow() //播放天神技开始时的演出
	{
		DoSkill();
	}
	/// <summary>
	/// Begins the skill show. All end callbacks are cleared first so none of them can take an
	/// animation event during the show. The game is paused for the show and background volume is
	/// lowered, which EndSkillShow undoes. The animator is forced straight into the "Skill" state.
	/// </summary>
	public bool StartSkillCamera() //先把摄像机移过去
	{
		//清空回调列表。
		AttackEnd_Callback = null;
		LeftEnd_Callback = null;
		RightEnd_Callback = null;
		EnterSurface_Callback = null;
		CommonCount_Core = null;

		

		DrawBlade();
		PauseGame_ForShow(Enum_PauseTypeForShow.PlayerShow);

		SoundManager.SubSoundBackVolume();



		eAnimatorState = Enum_PlayerAnimatorState.skillShow;
		playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
		playerAnimator.Play("Skill");


		// Unity's overloaded == makes a destroyed object compare equal to null. After
		// EndSkillCamera destroys the root, the next call loads a fresh one at identity local
		// transform under the player. Otherwise the existing root is reactivated.
		if (null == transSkillShow)
		{
			transSkillShow = EffectManager.LoadEffect(GodBLL.roleTypeInGame.ToString() + "_0_SkillRoot", null);
			transSkillShow.parent = this.transform;
			transSkillShow.localPosition = Vector3.zero;
			transSkillShow.localRotation = Quaternion.identity;
			transSkillShow.localScale = Vector3.one;

 		}
		else
		{
			transSkillShow.gameObject.SetActive(true);
		}


		//生成 天神技 的艺术字。
		Transform SkillArt = EffectManager.LoadEffect("SkillText_" + GodBLL.roleTypeInGame.ToString() + "_0", transSkillShow.FindChild("Camera").transform);
		SkillArt.localPosition = Vector3.zero;
		SkillArt.localRotation = Quaternion.identity;

		GameRootBLL.ins.currentBLL.ShowHideCamera(false);
		return true;
	}
	public void EndSkillCamera() //归位
	{
		// Destroying the root sends the next StartSkillCamera down its load branch.
		GameObject.Destroy(transSkillShow.gameObject);
		GameRootBLL.ins.currentBLL.ShowHideCamera(true);

	}
	/// <summary>
	/// Ends the skill show. It clears temporary immunity and bCastSkill, resets state, sheathes the
	/// blade, lifts the show pause, restores background volume and re-enables input.
	/// </summary>
	public void EndSkillShow() //天神技演出开始时动作结束回调。
	{
		playerBuff.bImmunity_tmp = false;
		bCastSkill = false;
		IncompleteReset();
		SheathBlade();
		
		
		ResumeGame_ForShow(Enum_PauseTypeForShow.PlayerShow);
		
		SoundManager.AddSoundBackVolume();
		
		SetPlayerInput(true);
	}
	/// <summary>
	/// Maps the current form to a skill prefab name. An unknown form logs and returns an empty
	/// string.
	/// </summary>
	private string GetSkillPrebName()
	{
		switch (GodBLL.formType_NSNS)
		{
			case RoleData.NSNS_FormType.Dama:
				return "Skill_X";
			case RoleData.NSNS_FormType.Lgn:
				return "Skill_DJ";
			case RoleData.NSNS_FormType.Dabai:
				return "Skill_Silo";
			case RoleData.NSNS_FormType.Xihanan:
				return "Skill_YinHe";
            case RoleData.NSNS_FormType.Newgirl:
                return "Skill_XB";
			default:
				Debug.Log("奇怪的错误");
				return string.Empty;
		}
	}




    #region — — — q w a 左右移动




    /// <summary>
    /// Blocks a left move when already in the Left lane, or while turning at a T-shaped node.
    /// </summary>
    public bool CanLeftMove()//如果处于左右方向转折，那么方向按键失效。
	{
		//如果在道路左侧，那么无法向左移动
		if (playerCurrentRoad == Enum_PlayerCurrentRoad.Left)
		{
			return false;
		}




        //在T形路口转弯中，无法移动
        if (turnData.bTurning && currentRoadNode.roadShape == dradevan.Road.Enum_RoadShape.TShape)
        {
            return false;
        }

        return true;
	}//左移用
	/// <summary>
	/// Mirror of CanLeftMove for the Right lane.
	/// </summary>
	public bool CanRightMove()
	{
		//如果在道路右侧，那么无法向右移动
		if (playerCurrentRoad == Enum_PlayerCurrentRoad.Right)
		{
			return false;
		}


        //在T形路口转弯中，无法移动
        if (turnData.bTurning && currentRoadNode.roadShape == dradevan.Road.Enum_RoadShape.TShape)
        {
            return false;
        }

		return true;
	}//右移用


    #endregion

    #region — — — analog  转向


    /// <summary>
    /// Sets up turn geometry around the node's circle centre, using the flattened offset poEnd.
    /// straightRemained is the distance left to go straight: the projection of poEnd on forward.
    /// fRadius is the perpendicular distance, |forward × poEnd|. For example, with forward (0,0,1)
    /// and poEnd (3,0,5), straightRemained is 5, poStart is 5 ahead, and fRadius is 3.
    /// </summary>
    public void Turn(float angle)
    {
        turnData.bTurning = true;
        turnData.turnAngle = angle;

        Vector3 posRoleInBed = posRoleInMiddle;
        turnData.poCircleCenter     = currentRoadNode.GetYuanXin().position;


        Vector3 poEnd = turnData.poCircleCenter - posRoleInBed;
        poEnd.y = 0;


        turnData.straightRemained   = Vector3.Dot(this.transform.forward, poEnd);
        // poStart is computed before the clamp, so if the centre is behind the player it lies
        // behind, while straightRemained becomes 0.
        turnData.poStart = posRoleInBed + this.transform.forward * turnData.straightRemained;
        if (turnData.straightRemained < 0)
        {
            turnData.straightRemained = 0;
        }


        turnData.fRadius            = Vector3.Magnitude(Vector3.Cross(this.transform.forward, poEnd));
        turnData.angleAccumulated   = 0;
        turnData.rotationStart      = this.transform.localRotation;
    }//转弯函数
    public void TurnOver()//转弯结束，收尾工作
    {
    }
    /// <summary>
    /// After a turn, snaps posRoleInMiddle onto the node's adjust marker along the new lateral
    /// axis. It does nothing without a node or marker.
    /// </summary>
    private void AdjustPositionAfterTurn()
    {
        if (currentRoadNode == null || currentRoadNode.objPlayerPositionAdjust == null)
            return;

        int iAngle = Mathf.RoundToInt(this.transform.localEulerAngles.y);
        iAngle = Mathf.Abs(iAngle);

        Vector3 posRoleInMiddle_new = posRoleInMiddle;
        Vector3 target = Vector3.zero;
        switch (playerCurrentRoad)
        {
            case Enum_PlayerCurrentRoad.Left:
                target = Vector3.left;
                break;
            case Enum_PlayerCurrentRoad.Middle:
                target = Vector3.zero;
                break;
            case Enum_PlayerCurrentRoad.Right:
                target = Vector3.right;
                break;
        }
        // A yaw that rounds to 90 or 270 means the player faces along x, so z is snapped. Any
        // other rounded yaw, such as 0, 180 or 360, snaps x.
        if (iAngle == 90 || iAngle == 270)
        {
            posRoleInMiddle_new.z = currentRoadNode.objPlayerPositionAdjust.transform.position.z;//位置变换
        }
        else
        {
            posRoleInMiddle_new.x = currentRoadNode.objPlayerPositionAdjust.transform.position.x;
        }

        posRoleInMiddle = posRoleInMiddle_new;
    }

    #endregion


	#region — — —  player input control


	/// <summary>
	/// Enabling is refused in teach mode, during the larger buff, or in gesture mode. Disabling
	/// always goes through. bAllowInput is kept equal to what was last sent to playerInput.
	/// </summary>
	public void SetPlayerInput(bool enable)
    {
		//如果在新手模式并且要打开，那么不进行操作。
		if (isTeachModel && enable)
		{
			return;
		}


		//如果处于变大状态并且要打开，那么不进行操作
		if (playerBuff.bLarger && enable)
		{
			return;
		}


		//手势模式下禁止输入
		if (ConstValue.attrStageMode == Enum_StageMode.手势模式  && enable)
		{
			return;
		}


        playerInput.SetPlayerInput(enable);
        bAllowInput = enable;
    }

    public bool GetPlayerInput()
    {
        return bAllowInput;
    }


	#endregion


	#region — — — CapsuleCollider为了玩家设置

	/// <summary>
	/// Lowers the centre by fDownCenter and shrinks the height by twice that, so the bottom stays
	/// at 0.06 and only the top drops. For example, with fDownCenter 0.3 the centre is 0.66, the
	/// height 1.2 and the top 1.26, against 1.86 when standing.
	/// </summary>
	public void ShortTheCapsule()//胶囊碰撞器的长度变短，这个按理说只能是玩家才能用的方法
	{
		//CapsuleCollider.center，注意人物的初始站姿。
		Vector3 vInitCapCenter = new Vector3(0, 0.96f, 0);//人物避让障碍物，所以对碰撞器的位置（站立时碰撞器的中点的位置）更改
		playerCollider.center = vInitCapCenter + fDownCenter * Vector3.down;
		playerCollider.height = 1.8f - 2 * fDownCenter;
	}
	public void LongTheCapsule()//胶囊碰撞器的长度变长，这个按理说只能是玩家才能用的方法
	{
		//CapsuleCollider.center，注意人物的初始站姿。
		if (playerCollider.center.y > 0.9f)
		{
			Debug.Log("一次意外的LongTheCapsule，当前已经是长胶囊时触发了");
		}
		Vector3 vInitCapCenter = new Vector3(0, 0.96f, 0);//人物避让障碍物，所以对碰撞器的位置（站立时碰撞器的中点的位置）更改
		playerCollider.center = vInitCapCenter;
		playerCollider.height = 1.8f;
	}


	#endregion


	public void AddCommand(CommandFunc cmd)
	{
		arrCommand.Add(cmd);
	}//输入命令函数（在本类播放器操作层调用 或同一个地图内的其他父类 BossBehaviourTree中调用）
	/// <summary>
	/// Runs at most one queued command per call, in FIFO order. Nothing runs while dead, but the
	/// queue is kept. With input disabled outside teach mode the whole queue is thrown away. In
	/// teach mode, commands still run with input disabled.
	/// </summary>
	void CommandUpdate()
	{
		if(arrCommand.Count > 0  && !dead)
        {
			if (!bAllowInput && !isTeachModel)
			{
				arrCommand.Clear();
				return;
			}
			((CommandFunc)arrCommand[0])();
			arrCommand.RemoveAt(0);//一帧处理一个指令
		}
	}//命令队列管理更新


	#region  — — —   处理延迟指令



	/// <summary>
	/// Turns the saved move swipe into a queued command instead of running it directly. It runs on
	/// a later CommandUpdate, after the end callback has set the new state. The slot is always
	/// cleared. Attack is not handled here and falls to the log.
	/// </summary>
	void DoSavedAnimator_moveEnd()//处理延迟指令_moveEnd命令
	{
		if (bDead)
		{
			return;
		}


		if (eSavedAnimatorCommond_moveEnd == SwipeDir.None)
		{
			return;
		}
		switch (eSavedAnimatorCommond_moveEnd)
		{
			case SwipeDir.Up:
				AddCommand(CommandUp);
				break;
			case SwipeDir.Down:
				AddCommand(CommandDown);
				break;
			case SwipeDir.Left:
				AddCommand(CommandLeft);
				break;
			case SwipeDir.Right:
				AddCommand(CommandRight);
				break;
			case SwipeDir.None:
				break;
			default:
				Debug.Log("DoSavedAnimator_moveEnd中错误的命令……" + eSavedAnimatorCommond_moveEnd.ToString());
				break;
		}
		eSavedAnimatorCommond_moveEnd = SwipeDir.None;
	}
	/// <summary>
	/// Same as the moveEnd version, but it also re-queues Attack.
	/// </summary>
	void DoSavedAnimator_attackEnd()//处理延迟指令_attackEnd命令
	{
		if (bDead)
		{
			return;
		}


		if (eSavedAnimatorCommond_attackEnd == SwipeDir.None)
		{
			return;
		}
		switch (eSavedAnimatorCommond_attackEnd)
		{
			case SwipeDir.Up:
				AddCommand(CommandUp);
				break;
			case SwipeDir.Down:
				AddCommand(CommandDown);
				break;
			case SwipeDir.Left:
				AddCommand(CommandLeft);
				break;
			case SwipeDir.Right:
				AddCommand(CommandRight);
				break;
			case SwipeDir.Attack:
				AddCommand(CommandAttack);
				break;
			case SwipeDir.None:
				break;
			default:
				Debug.Log("DoSavedAnimator中错误的命令……" + eSavedAnimatorCommond_attackEnd.ToString());
				break;
		}
		eSavedAnimatorCommond_attackEnd = SwipeDir.None;
	}

	#endregion 


	#region —— — action end functions 动作结束时调用的函数


	/// <summary>
	/// Left-move end. A callback that returns true takes the event. From a crouch walk or jump it
	/// goes back to crouch. On the ground it returns to sprint; the sprint animation is skipped
	/// during an attack or attackEnd, so the swing isn't cut off. In the air it goes to jumpDown,
	/// where an attack keeps the full-body swing and only the leg layer switches. It then replays
	/// the saved swipe.
	/// </summary>
	void LeftEnd()//左移动作结束回调
	{
		if(bDead || isWin)
		{
			return ;
		}

		//misc action
		if(LeftEnd_Callback != null)
		{
			if(LeftEnd_Callback())
			{
				return;
			}
		}
				
		//普通动作
		if (eAnimatorState == Enum_PlayerAnimatorState.crouchWalk || eAnimatorState == Enum_PlayerAnimatorState.crouchJumping)
		{
			eMoveState = Enum_PlayerMoveState.crouch;
			DoSavedAnimator_moveEnd();
			return;
		}


		Vector3 v1 = rigidbody.velocity;
		if (bOnSurface)
		{
			eMoveState = Enum_PlayerMoveState.sprint;
			if (!bAttack && eAnimatorState != Enum_PlayerAnimatorState.attackEnd)
			{
				AnimatorSprint();
			}

			eLegState = Enum_LegOnlyLayerState.idle;
			playerAnimator.SetInteger("iLegOnlyLayerState", (int)eLegState);

		}
		else
		{
			eMoveState = Enum_PlayerMoveState.jumpDown;
			if (!bAttack)//直接进入跳落动作。
			{
				eAnimatorState = Enum_PlayerAnimatorState.jumpDown;
				playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);


			}
			else
			{
				eLegState = Enum_LegOnlyLayerState.jump;
				playerAnimator.SetInteger("iLegOnlyLayerState", (int)eLegState);
			}
		}
		DoSavedAnimator_moveEnd();
	}
	/// <summary>
	/// Mirror of LeftEnd, using RightEnd_Callback.
	/// </summary>
	void RightEnd()
	{
		if (bDead || isWin)
		{
			return;
		}

		//misc action
		if(RightEnd_Callback != null)
		{
			if(RightEnd_Callback())
			{
				return;
			}
		}
				
		//普通动作
		if (eAnimatorState == Enum_PlayerAnimatorState.crouchWalk || eAnimatorState == Enum_PlayerAnimatorState.crouchJumping)
		{
			eMoveState = Enum_PlayerMoveState.crouch;
			DoSavedAnimator_moveEnd();
			return;
		}


		Vector3 v1 = rigidbody.velocity;
		if (bOnSurface)
		{
			eMoveState = Enum_PlayerMoveState.sprint;
			if (!bAttack && eAnimatorState != Enum_PlayerAnimatorState.attackEnd)
			{
				AnimatorSprint();
			}

			eLegState = Enum_LegOnlyLayerState.idle;
			playerAnimator.SetInteger("iLegOnlyLayerState", (int)eLegState);
		}
		else
		{
			eMoveState = Enum_PlayerMoveState.jumpDown;
			if (!bAttack)
			{
				eAnimatorState = Enum_PlayerAnimatorState.jumpDown;
				playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);


			}
			else
			{
				eLegState = Enum_LegOnlyLayerState.jump;
				playerAnimator.SetInteger("iLegOnlyLayerState", (int)eLegState);
			}
		}
		DoSavedAnimator_moveEnd();
	}

	/// <summary>
	/// Jump end. Crouching ignores it. If already grounded it hands off to FloatEnd, which replays
	/// the saved swipe itself. Otherwise it enters jumpDown, adding fJumpDownForce on y unless
	/// bForceAtHighPt is set, and switches the full-body animation only when not attacking.
	/// </summary>
	public void JumpEnd()//跳跃/起跳动作结束回调
	{
		if (bDead)
		{
			return;
		}

		if (eAnimatorState == Enum_PlayerAnimatorState.skillShow)
		{
			Debug.LogError("在技能展示动作中，发生了意外操作");
			return;
		}

		if(eMoveState == Enum_PlayerMoveState.crouch)
		{
			return ;
		}

		if (dead)
		{
			return;
		}




		if (bOnSurface)
		{
			FloatEnd();
			return;
		}

		eMoveState = Enum_PlayerMoveState.jumpDown;
		if(!bForceAtHighPt)
            rigidbody.AddForce(0, fJumpDownForce, 0);

		if (!bAttack)
		{
			eAnimatorState = Enum_PlayerAnimatorState.jumpDown;
			if (playerAnimator != null)
			{
				playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
			}

		}

		DoSavedAnimator_moveEnd();
	}//跳跃和起跳动作结束


	/// <summary>
	/// Wrapper whose signature matches a TimeCounter callback. It logs if the instance has been
	/// destroyed but still forwards the call.
	/// </summary>
	private void CrouchEnd(List<object> nothing)
	{
		if(this == null)
		{
			Debug.LogError("this == null，请通知程序员");
		}
		CrouchEnd();//下滑动作结束回调
	}
	/// <summary>
	/// Crouch end. It restores sprint and the full-height capsule, and ends any crouch attack by
	/// clearing bAttack before starting the sprint animation.
	/// </summary>
	private void CrouchEnd()//下滑动作结束回调
	{
		if (dead)
		{
			return;
		}

		if (eAnimatorState == Enum_PlayerAnimatorState.skillShow)
		{
			Debug.LogError("在技能展示动作中，发生了意外操作");
			return;
		}

		eMoveState = Enum_PlayerMoveState.sprint;
		LongTheCapsule();//长度回复
		if (!bAttack)
		{
			AnimatorSprint();
		}
		else
		{
			bAttack = false;
			AnimatorSprint();
		}

		DoSavedAnimator_moveEnd();
	}
	private void CrouchInterrupt()
	{
		// A key of −1 means no crouch timer is running. It is logged here, but the clear still
		// happens.
		if(iCrouchKey == -1)
		{
			Debug.LogError("已经脱离下滑状态了，却仍然触发了下滑的中断操作");
		}

		TimeCounter.ClearTimeData(iCrouchKey);
		iCrouchKey = -1;
	}







	/// <summary>
	/// Landing end. Like CrouchEnd, but bAttack stays as it is and the sprint animation is skipped
	/// during an attack, so the swing continues.
	/// </summary>
	private void FloatEnd()//下落到和地面1平的高度后继续奔跑的动作结束。
	{
		if (dead)
		{
			return;
		}

		if (eAnimatorState == Enum_PlayerAnimatorState.skillShow)
		{
			Debug.LogError("在技能展示动作中，发生了意外操作");
			return;
		}

		eMoveState = Enum_PlayerMoveState.sprint;
		LongTheCapsule();
		if (!bAttack)
		{
			AnimatorSprint();
		}


		eLegState = Enum_LegOnlyLayerState.idle;
		playerAnimator.SetInteger("iLegOnlyLayerState", (int)eLegState);

		DoSavedAnimator_moveEnd();//处理保存的Ba命令
	}//浮空伴随的结束，将延迟命令 执行。
	#endregion


	/// <summary>
	/// Attack end. It is ignored when dead, not attacking, or in a crouch attack, which its state
	/// machine finishes itself. A callback can take it first. With nothing saved, bAttack clears
	/// and on the ground it plays attackEnd, which SheathEnd turns back into sprint. A saved Attack
	/// continues the combo with bAttack still true. Any other saved swipe clears bAttack and is
	/// queued.
	/// </summary>
	public void AttackEnd()//攻击动作结束回调
	{
		if (bDead)
		{
			return;
		}

		if (!bAttack)
		{
			return;
		}

		if (eAttackState == Enum_AttackState.crouchAttack)
		{
			//下滑攻击由状态机控制，用这个函数的话会直接剑归原位，所以这里截断
			return;
		}


		//misc action
		if(AttackEnd_Callback != null)
		{
			if(AttackEnd_Callback())
			{
				return;
			}
		}



		//普通
		SheathBlade();
		if (eSavedAnimatorCommond_attackEnd == SwipeDir.None)
		{
			bAttack = false;
			switch (eMoveState)
			{
				case Enum_PlayerMoveState.sprint:
				case Enum_PlayerMoveState.left:
				case Enum_PlayerMoveState.right:
					DrawBlade();
					eAnimatorState = Enum_PlayerAnimatorState.attackEnd;
					playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
					break;
				case Enum_PlayerMoveState.jump:
				case Enum_PlayerMoveState.jumpDown:
					Debug.Log("AttackEnd中发现已起跳……" + eMoveState.ToString());
					break;
				default:
					Debug.Log("AttackEnd中错误的状态……" + eMoveState.ToString());
					break;
			}


		}
		else if (eSavedAnimatorCommond_attackEnd == SwipeDir.Attack)//保存保留的连续攻击
		{
			eSavedAnimatorCommond_attackEnd = SwipeDir.None;
			ContinueAttack();
		}
		else
		{
			bAttack = false;
			DoSavedAnimator_attackEnd();//处理保存的Ba命令
		}

	}//完整的攻击一套后进入收刀阶段。






	/// <summary>
	/// Sheath end. If a new attack has already started it stops after sheathing. Otherwise a
	/// grounded or lateral state goes back to the sprint animation.
	/// </summary>
	public void SheathEnd()//角色收刀动作
	{
		if (bDead)
		{
			return;
		}


		if (eAnimatorState == Enum_PlayerAnimatorState.skillShow)
		{
			Debug.LogError("在技能展示动作中，发生了意外操作");
			return;
		}


		SheathBlade();
		if (bAttack)
		{
			Debug.Log("SheathEnd中处于攻击状态……" + eMoveState.ToString());
			return;
		}
		switch (eMoveState)
		{
			case Enum_PlayerMoveState.sprint:
			case Enum_PlayerMoveState.left:
			case Enum_PlayerMoveState.right:
				AnimatorSprint();
				break;
			case Enum_PlayerMoveState.jump:
			case Enum_PlayerMoveState.jumpDown:
				Debug.Log("SheathEnd中发现已起跳……" + eMoveState.ToString());
				break;
			default:
				Debug.Log("SheathEnd中错误的状态……" + eMoveState.ToString());
				break;
		}
	}
	public void HeroShowEnd()
	{
		AnimatorIdle();
	}



    /// <summary>
    /// Passes the flag to playerView.Revive.
    /// </summary>
    public void ClearZhangai(bool clearEnemy)
    {
        playerView.Revive(clearEnemy);
    }//清除障碍物


	//角色死亡
	public void ActionAfterDead(List<object> nothing)
	{
		// DoDead schedules this 0.5 seconds after death. Its body only checks whether the instance
		// has been destroyed.
		if(this == null)
		{
			Debug.LogError("this == null，请通知程序员");
		}
	}
}
