/*
 * Drives the player's timed state changes: growing and shrinking, a four-phase jump with its own
 * gravity per phase, item jumps and lane shifts, QTE pauses, the revive-immunity flicker and the
 * victory sequence. Most methods work by writing shared fields of the partial class (eMoveState,
 * eJumpSection, eAnimatorState, playerCurrentRoad, Physics.gravity) and by installing callbacks
 * such as EnterSurface_Callback or LeftEnd_Callback, which the matching end method clears. Timed
 * steps go through TimeCounter keys, where -1 marks no active timer. Victory runs NSNSShowWin,
 * which schedules VictoryShowCheck 10 seconds later, and that raises OnGameOver.
 */
using System.Collections.Generic;
using UnityEngine;
using dradevan.Item;
using dradevan.Tools;
public partial class PlayerManager : MonoBehaviour
{
	public delegate void HeroEquipArmor(bool bArmor);

	public delegate void FloatChange(float current, float max, int delta);

	public delegate void NumberChange(int current, int max, int delta);

	public delegate void GameOver(bool isWin);

	public delegate void RoleLost();

	public delegate void funcBeginBuff(Enum_ItemSingleEffect eBuff, string iconName);

	public delegate void ShowCombat_delegate(int iCombatNum, bool bMaxCombat);

	public delegate void AngerChange(float num, float delta, bool showInfo, bool changeDirect);

	public delegate bool CommonBoolCallback();

	public delegate void CommandFunc();

	/// <summary>
	/// Phase of the standard jump. StartItemJump sets eNone, so the phase checks in JumpSection4
	/// let the item jump's end through.
	/// </summary>
	private enum Enum_JumpSection
	{
		eSection1,
		eSection2,
		eSection3,
		eSection4,
		eNone
	}

	/// <summary>
	/// Finishes the shrink phase and restores normal scale, collider, animation speed, camera and
	/// speed state. bLarger_delay stays true for one more second, and Invoke finds
	/// EndSmaller_EndImmunity by its name string, so renaming that method silently breaks the call.
	/// Input and UI come back only if the player has not won.
	/// </summary>
	private void EndSmaller()
	{
		bSmallProcess = false;
		playerBuff.bLarger = false;
		boxLarger.enabled = false;
		playerCollider.enabled = true;
		base.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		playerAnimator.SetSpeed(1.0f);
		if (!isWin)
		{
			SetPlayerInput(true);
			GameMainBLL.instance.uiRootBLL.HideShow_All_UI_Not_LB(true);
		}
		playerBuff.bLarger_delay = true;
		Invoke("EndSmaller_EndImmunity", 1.0f);
		playerCamera.SetCameraState(Enum_PlayerCameraState.normal);
		playerView.SetScaleWhenLarge(1.0f);
		if (GameMainBLL_Evbelio.instance != null && GameMainBLL_Evbelio.instance.action_OnDoSmaller != null)
		{
			GameMainBLL_Evbelio.instance.action_OnDoSmaller();
		}
		ChangePlayerSpeedType(Enum_PlayerSpeedState.normal);
	}

	private void EndSmaller_EndImmunity()
	{
		playerBuff.bLarger_delay = false;
	}

	/// <summary>
	/// Advances the active size phase by the frame time. Growth lerps scale from 1 to 2 and the box
	/// x size from fBox_X_Start to fBox_X_End over fTimeToLarge; for example, with fTimeToLarge 0.5
	/// and 0.25 s elapsed the scale is 1.5. Both phases share fBodyTimeCur, so it has to start at
	/// zero when a phase begins.
	/// </summary>
	public void UpdateLarger()
	{
		if (bLargeProcess)
		{
			fBodyTimeCur += Time.deltaTime;
			// Clamping makes the final growth frame land exactly on scale 2, after CompletelyLarge
			// has run.
			if (fBodyTimeCur >= fTimeToLarge)
			{
				fBodyTimeCur = fTimeToLarge;
				CompletelyLarge();
			}
			float num = Mathf.Lerp(1.0f, 2.0f, fBodyTimeCur / fTimeToLarge);
			playerView.SetScaleWhenLarge(num);
			base.transform.localScale = new Vector3(num, num, num);
			float x = Mathf.Lerp(fBox_X_Start, fBox_X_End, fBodyTimeCur / fTimeToLarge);
			Vector3 vector = vecBoxExtents;
			vector.x = x;
			boxLarger.size = vector;
		}
		else if (bSmallProcess)
		{
			fBodyTimeCur += Time.deltaTime;
			// The last shrink frame does not lerp; EndSmaller sets the scale to exactly 1 instead.
			if (fBodyTimeCur >= fTimeToSmall)
			{
				EndSmaller();
				return;
			}
			float num2 = Mathf.Lerp(2.0f, 1.0f, fBodyTimeCur / fTimeToSmall);
			playerView.SetScaleWhenLarge(num2);
			base.transform.localScale = new Vector3(num2, num2, num2);
			float x2 = Mathf.Lerp(fBox_X_End, fBox_X_Start, fBodyTimeCur / fTimeToSmall);
			Vector3 vector3 = vecBoxExtents;
			vector3.x = x2;
			boxLarger.size = vector3;
		}
	}

	public void SoundJiaoBu()
	{
		if (bSoundJiao)
		{
			SoundManager.PlaySoundEffect_Evbelio("Sound_Eff_JiaoBu", null);
		}
	}

	/// <summary>
	/// Runs only when a form is selected, with EnumLength meaning none. Attribute strings are
	/// parsed with the invariant culture, so a decimal point reads the same on every locale;
	/// float.Parse throws on a non-numeric string.
	/// </summary>
	private void SetFormBase_ByRoleAttr()
	{
		if (GodBLL.formType_NSNS != RoleData.NSNS_FormType.EnumLength)
		{
			RoleData.NSNS_FormType tempType = GodBLL.formType_NSNS;
			int formType_NSNS_index = (int)GodBLL.formType_NSNS;
			// The level is 1-based, so the buff duration is read at index level - 1. The skill
			// speed always uses index 0.
			int tempLevel = GodBLL.NSNS_formData[formType_NSNS_index].level;
			if (GodBLL.instance.isNSNS)
			{
				iMaxEnergy = 100.0f;
			}
			BuffManager.ins.fSkillBuff_Continous = float.Parse(GodBLL.publicData.GetRoleAttr(tempType, PublicData.Enum_RoleAttrIndex.SpeedUp_Time, tempLevel - 1), System.Globalization.CultureInfo.InvariantCulture);
			BuffManager.ins.fSpeedAfterSkill = float.Parse(GodBLL.publicData.GetRoleAttr(tempType, PublicData.Enum_RoleAttrIndex.SkillSpeed, 0), System.Globalization.CultureInfo.InvariantCulture);
			GameMainBLL.instance.uiRootBLL.iNum_AutoJiLuYi = 0;
			GameMainBLL.instance.uiRootBLL.iNum_SkillCount = 1;
			GameMainBLL.instance.uiRootBLL.iNum_SkillCountCur = 1;
			GameMainBLL.instance.uiRootBLL.iNum_Auto_ChargeRunning = 0;
		}
	}

	public void AddCommandLeft()
	{
		AddCommand(CommandLeft);
	}

	public void AddCommandRight()
	{
		AddCommand(CommandRight);
	}

	public void AddCommandUp()
	{
		AddCommand(CommandUp);
	}

	public void AddCommandDown()
	{
		AddCommand(CommandDown);
	}

	public void TimeRestore()
	{
		Time.timeScale = 1.0f;
	}

	/// <summary>
	/// Pauses the energy-drain and auto-anger timers only if they exist, clears buffs and switches
	/// speed and camera to their QTE states. QTEFinish undoes each of these steps, so the two
	/// methods must stay paired.
	/// </summary>
	private void QTEStart()
	{
		GameMainBLL.instance.uiRootBLL.HideShow_All_UI_Not_LB(false);
		if (iReduceEnergyKey != -1)
		{
			TimeCounter.PauseTimeData(iReduceEnergyKey);
		}
		if (iKeyAutoAddAnger != -1)
		{
			TimeCounter.PauseTimeData(iKeyAutoAddAnger);
		}
		bQTE_Process = true;
		ClearBuffs();
		ChangePlayerSpeedType(Enum_PlayerSpeedState.processQTE);
		playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.processQTE_NCS, 0.5f);
	}

	public void QTEFinish()
	{
		GameMainBLL.instance.uiRootBLL.HideShow_All_UI_Not_LB(true);
		bJinZhiJieLi = false;
		if (iReduceEnergyKey != -1)
		{
			TimeCounter.ResumeTimeData(iReduceEnergyKey);
		}
		if (iKeyAutoAddAnger != -1)
		{
			TimeCounter.ResumeTimeData(iKeyAutoAddAnger);
		}
		ChangePlayerSpeedType(Enum_PlayerSpeedState.normal);
		playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.normal, 0.5f);
		bQTE_Process = false;
	}

	/// <summary>
	/// Only acts when the move state is already jump or jumpDown. CalcAllThings applies the
	/// take-off force and computes all four phase gravities, so the later phases depend on this
	/// call having run first.
	/// </summary>
	private void JumpSection1()
	{
		if (eMoveState != Enum_PlayerMoveState.jump && eMoveState != Enum_PlayerMoveState.jumpDown)
		{
			return;
		}
		CalcAllThings();
		eJumpSection = Enum_JumpSection.eSection1;
		// A phase time near zero would make that phase's gravity a division by zero, so base
		// gravity scaled by fJumpHeightRate is used in its place.
		if (fTime1 > 0.0001f)
		{
			Physics.gravity = Vector3.up * fGrav1;
		}
		else
		{
			Physics.gravity = baseGravity * fJumpHeightRate;
		}
	}

	/// <summary>
	/// The list parameter is not read.
	/// </summary>
	private void JumpSection2(List<object> nothing)
	{
		eJumpSection = Enum_JumpSection.eSection2;
		if (fTime2 > 0.0001f)
		{
			Physics.gravity = Vector3.up * fGrav2;
		}
		else
		{
			Physics.gravity = baseGravity * fJumpHeightRate;
		}
	}

	private void JumpSection3(List<object> nothing)
	{
		eJumpSection = Enum_JumpSection.eSection3;
		if (fTime3 > 0.0001f)
		{
			Physics.gravity = Vector3.up * fGrav3;
		}
		else
		{
			Physics.gravity = baseGravity * fJumpHeightRate;
		}
	}

	private void JumpSection4(List<object> nothing)
	{
		JumpSection4();
	}

	/// <summary>
	/// Does nothing when fGrav4 does not point downward or while an item jump is running. If phase
	/// 1 or 2 is still active, it also does nothing and logs the state, gravity, height and
	/// vertical velocity, unless the player is crouching. So from phase 1 or 2 only a crouch forces
	/// the early fall, while from phase 3 or eNone the switch goes ahead.
	/// </summary>
	private void JumpSection4()
	{
		if (fGrav4 > -0.0001f)
		{
			return;
		}
		if (bItemJump)
		{
			return;
		}
		if (eMoveState == Enum_PlayerMoveState.jump || eMoveState == Enum_PlayerMoveState.jumpDown)
		{
			if (eJumpSection == Enum_JumpSection.eSection1 || eJumpSection == Enum_JumpSection.eSection2)
			{
				Debug.LogError("跳跃时遇到意外，应该是刚刚起跳，却因为未知原因触发了JumpSection4");
				Debug.LogError("运动状态eMoveState =" + eMoveState.ToString() + "，跳跃阶段eJumpSection =" + eJumpSection.ToString() + "，当前重力值" + Physics.gravity.y);
				Debug.LogError("当前位置pos.y =" + base.transform.position.y + "，当前速度值vec.y =" + base.rigidbody.velocity.y);
				return;
			}
		}
		if (eJumpSection == Enum_JumpSection.eSection1 || eJumpSection == Enum_JumpSection.eSection2)
		{
			if (eMoveState != Enum_PlayerMoveState.crouch)
			{
				Debug.LogError("跳跃时遇到意外，应该是刚刚起跳，却因为未知原因触发了JumpSection4");
				Debug.LogError("运动状态eMoveState =" + eMoveState.ToString() + "，跳跃阶段eJumpSection =" + eJumpSection.ToString() + "，当前重力值" + Physics.gravity.y);
				Debug.LogError("当前位置pos.y =" + base.transform.position.y + "，当前速度值vec.y =" + base.rigidbody.velocity.y);
				return;
			}
		}
		eJumpSection = Enum_JumpSection.eSection4;
		if (fTime4 > 0.0001f)
		{
			Physics.gravity = Vector3.up * fGrav4;
		}
		else
		{
			Physics.gravity = baseGravity * fJumpHeightRate;
		}
	}

	/// <summary>
	/// Assumes uniform acceleration: the mean rise speed fFirstHeight / fTime1 is the average of
	/// the start and end speeds, so the start speed equals twice that mean minus fSpeed1. Half of
	/// one 0.02 s step's speed change is added. AddForce in its default mode changes velocity by
	/// force × step / mass, so this speed is reached only for a mass of 1. Example: height 2,
	/// fTime1 0.4 and fSpeed1 0 give a start speed of 10, 10.25 after the correction, a force of
	/// 512.5 and fGrav1 of -25.
	/// </summary>
	private void CalcAllThings()
	{
		float num = fFirstHeight / fTime1;
		num = num * 2.0f - fSpeed1;
		float num2 = num + (num - fSpeed1) / (fTime1 / 0.02f) / 2.0f;
		fJumpForce = num2 * 1.0f / 0.02f;
		base.rigidbody.AddForce(0.0f, fJumpForce, 0.0f);
		// Each gravity is that phase's speed change divided by its duration. A zero duration gives
		// infinity or NaN, which the phase methods never apply.
		fGrav1 = (fSpeed1 - num) / fTime1;
		fGrav2 = (fSpeed2 - fSpeed1) / fTime2;
		fGrav3 = (fSpeed3 - fSpeed2) / fTime3;
		fGrav4 = (fSpeed4 - fSpeed3) / fTime4;
	}

	/// <summary>
	/// Zeroing the vertical velocity before adding the force makes the jump height independent of
	/// motion at contact. Landing and crouching both route to ItemJumpEnd, and the recorded fixed
	/// time lets ItemJumpEnd ignore contacts right after take-off.
	/// </summary>
	public void StartItemJump(Transform transTrigger)
	{
		bItemJump = true;
		eSavedAnimatorCommond_moveEnd = SwipeDir.None;
		if (eMoveState == Enum_PlayerMoveState.crouch)
		{
			CrouchInterrupt();
		}
		CalcSpeed_ItemJump(transTrigger);
		ChangePlayerSpeedType(Enum_PlayerSpeedState.speedItemJump);
		Vector3 velocity = base.rigidbody.velocity;
		velocity.y = 0.0f;
		base.rigidbody.velocity = velocity;
		eJumpSection = Enum_JumpSection.eNone;
		Physics.gravity = Vector3.up * fGrav_ItemJump;
		base.rigidbody.AddForce(0.0f, fForce_ItemJump, 0.0f);
		eMoveState = Enum_PlayerMoveState.jump;
		ShortTheCapsule();
		eAnimatorState = Enum_PlayerAnimatorState.jump;
		if (playerAnimator != null)
		{
			playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
		}
		EnterSurface_Callback = ItemJumpEnd;
		CrouchStart_Callback = ItemJumpEnd;
		fStartTime_fixed = Time.fixedTime;
	}

	private bool ItemJumpEnd()
	{
		// A surface contact within 0.1 s of take-off is ignored and the callbacks stay installed.
		// A crouch ends the jump at any time.
		if (Time.fixedTime - fStartTime_fixed < 0.1f && eMoveState != Enum_PlayerMoveState.crouch)
		{
			return true;
		}
		EnterSurface_Callback = null;
		CrouchStart_Callback = null;
		bItemJump = false;
		RecoverPlayerSpeed();
		// bItemJump must already be false here, because JumpSection4 returns early during an item
		// jump.
		JumpSection4();
		return true;
	}

	/// <summary>
	/// Adds the trigger's signed distance along the player's forward axis to fDis_ItemJump, and
	/// falls back to fDis_ItemJump if the sum is not positive. Example: fDis_ItemJump 10, trigger 1
	/// ahead and fTime_ItemJump 0.5 give 11 / 0.98 ≈ 11.22. fTime_ItemJump must exceed 0.01 to keep
	/// the divisor positive.
	/// </summary>
	private void CalcSpeed_ItemJump(Transform transTrigger)
	{
		float num = Vector3.Dot(transTrigger.position - base.transform.position, base.transform.forward);
		float num2 = fDis_ItemJump + num;
		if (num2 <= 0.0f)
		{
			Debug.LogError("严重错误，蘑菇弹跳严重错误");
			num2 = fDis_ItemJump;
		}
		fSpeed_ItemJump = num2 / (fTime_ItemJump * 2.0f - 0.02f);
	}

	/// <summary>
	/// Moves from one side lane straight to the other and refuses to start from the middle. A
	/// positive fCurAim is the left lane and its negation the right. Input stays off until
	/// ItemHMoveEnd runs as the lane's end callback, and airborne animations are left alone.
	/// </summary>
	public void StartItemHMove()
	{
		if (playerCurrentRoad == Enum_PlayerCurrentRoad.Middle)
		{
			Debug.LogError("奇怪，明明不在边道上");
			return;
		}
		bItemHMove = true;
		moveHorizon.fSpeedH = fSpeedH_ItemHMove;
		SetPlayerInput(false);
		if (playerCurrentRoad == Enum_PlayerCurrentRoad.Left)
		{
			moveHorizon.eMoveState = Enum_HorizonMoveState.RightMoving;
			moveHorizon.fCurAim = 0.0f - moveHorizon.fMaxDis;
			playerCurrentRoad = Enum_PlayerCurrentRoad.Right;
			eMoveState = Enum_PlayerMoveState.right;
			if (eAnimatorState != Enum_PlayerAnimatorState.jump && eAnimatorState != Enum_PlayerAnimatorState.jumpDown)
			{
				eAnimatorState = Enum_PlayerAnimatorState.crouchRight;
				playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
			}
			RightEnd_Callback = ItemHMoveEnd;
		}
		else
		{
			moveHorizon.eMoveState = Enum_HorizonMoveState.LeftMoving;
			moveHorizon.fCurAim = moveHorizon.fMaxDis;
			playerCurrentRoad = Enum_PlayerCurrentRoad.Left;
			eMoveState = Enum_PlayerMoveState.left;
			if (eAnimatorState != Enum_PlayerAnimatorState.jump && eAnimatorState != Enum_PlayerAnimatorState.jumpDown)
			{
				eAnimatorState = Enum_PlayerAnimatorState.crouchLeft;
				playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
			}
			LeftEnd_Callback = ItemHMoveEnd;
		}
		eSavedAnimatorCommond_moveEnd = SwipeDir.None;
	}

	private bool ItemHMoveEnd()
	{
		bItemHMove = false;
		moveHorizon.fSpeedH = fSpeedH;
		SetPlayerInput(true);
		LeftEnd_Callback = null;
		RightEnd_Callback = null;
		return false;
	}

	/// <summary>
	/// Right goes to Middle and any other lane targets Left. Unlike StartItemHMove, there is no
	/// middle-lane refusal here.
	/// </summary>
	public void StartItemHMove_L1()
	{
		bItemHMove = true;
		moveHorizon.fSpeedH = fSpeedH_ItemHMove;
		SetPlayerInput(false);
		if (playerCurrentRoad == Enum_PlayerCurrentRoad.Right)
		{
			playerCurrentRoad = Enum_PlayerCurrentRoad.Middle;
			moveHorizon.fCurAim = 0.0f;
		}
		else
		{
			playerCurrentRoad = Enum_PlayerCurrentRoad.Left;
			moveHorizon.fCurAim = moveHorizon.fMaxDis;
		}
		moveHorizon.eMoveState = Enum_HorizonMoveState.LeftMoving;
		eMoveState = Enum_PlayerMoveState.left;
		if (eAnimatorState != Enum_PlayerAnimatorState.jump && eAnimatorState != Enum_PlayerAnimatorState.jumpDown)
		{
			eAnimatorState = Enum_PlayerAnimatorState.crouchLeft;
			playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
		}
		LeftEnd_Callback = ItemHMoveEnd;
		eSavedAnimatorCommond_moveEnd = SwipeDir.None;
	}

	public void StartItemHMove_R1()
	{
		bItemHMove = true;
		moveHorizon.fSpeedH = fSpeedH_ItemHMove;
		SetPlayerInput(false);
		if (playerCurrentRoad == Enum_PlayerCurrentRoad.Left)
		{
			playerCurrentRoad = Enum_PlayerCurrentRoad.Middle;
			moveHorizon.fCurAim = 0.0f;
		}
		else
		{
			playerCurrentRoad = Enum_PlayerCurrentRoad.Right;
			moveHorizon.fCurAim = 0.0f - moveHorizon.fMaxDis;
		}
		moveHorizon.eMoveState = Enum_HorizonMoveState.RightMoving;
		eMoveState = Enum_PlayerMoveState.right;
		if (eAnimatorState != Enum_PlayerAnimatorState.jump && eAnimatorState != Enum_PlayerAnimatorState.jumpDown)
		{
			eAnimatorState = Enum_PlayerAnimatorState.crouchRight;
			playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
		}
		RightEnd_Callback = ItemHMoveEnd;
		eSavedAnimatorCommond_moveEnd = SwipeDir.None;
	}

	public void SGShowEnd()
	{
		AnimatorIdle();
	}

	/// <summary>
	/// The animator is looked up on the child named qingjia if not yet assigned. The _Force variant
	/// also plays the KaiJu state directly.
	/// </summary>
	public void AnimatorSGShow()
	{
		eAnimatorState = Enum_PlayerAnimatorState.KaiJu_DaiJi2ZhanShi;
		if (playerAnimator == null)
		{
			playerAnimator = base.transform.FindChild("qingjia").GetComponent<ThePlayerAnimator>();
		}
		playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
	}

	public void AnimatorSGShow_Force()
	{
		eAnimatorState = Enum_PlayerAnimatorState.KaiJu_DaiJi2ZhanShi;
		if (playerAnimator == null)
		{
			playerAnimator = base.transform.FindChild("qingjia").GetComponent<ThePlayerAnimator>();
		}
		playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
		playerAnimator.Play("KaiJu");
	}

	public Enum_NormalCameraState GetCameraNormalType()
	{
		return playerCamera.eNormalState;
	}

	/// <summary>
	/// bRealWin makes OnGameOver fire once per win; NSNSShowWin resets it to false.
	/// </summary>
	public void VictoryShowEnd()
	{
		if (bRealWin)
		{
			return;
		}
		bRealWin = true;
		GameOver_Final();
	}

	private void GameOver_Final()
	{
		if (OnGameOver != null)
		{
			OnGameOver(isWin);
		}
	}

	public void VictoryEffect_OnZhuzi_3D()
	{
		if (transSceneEnd != null)
		{
			Transform transform = EffectManager.LoadEffect("Eff_Scene_GanBing", transSceneEnd);
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.identity;
			transform.localScale = Vector3.one;
			transform = EffectManager.LoadEffect("Eff_Scene_AnNiu", transZhuzi);
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.identity;
			transform.localScale = Vector3.one;
		}
	}

	public void VictoryEffect_OnZhuzi_2D()
	{
		GameMainBLL.instance.uiRootBLL.ShowUIEffect_WithAnchor(Enum_Effect_DanMu_UI.Eff_DanMu_Center_SceneEnd.ToString(), Vector3.zero, new Vector3(1.0f, 1.0f, 1.0f));
	}

	public void MovetoMiddleBeforeVectory()
	{
		if (playerCurrentRoad != Enum_PlayerCurrentRoad.Middle)
		{
			if (playerCurrentRoad == Enum_PlayerCurrentRoad.Left)
			{
				moveHorizon.eMoveState = Enum_HorizonMoveState.RightMoving;
			}
			else
			{
				moveHorizon.eMoveState = Enum_HorizonMoveState.LeftMoving;
			}
			moveHorizon.fCurAim = 0.0f;
			moveHorizon.fSpeedH = 1.25f;
		}
	}

	/// <summary>
	/// Returns false while posZhuzi is still ahead of or level with the player along the forward
	/// axis. Once it is passed, the player snaps onto it and Distance_CallBack is cleared, so the
	/// win triggers only once.
	/// </summary>
	private bool Update_Win()
	{
		Vector3 forward = base.transform.forward;
		float num = Vector3.Dot(posZhuzi - base.transform.position, forward);
		if (num >= 0.0f)
		{
			return false;
		}
		base.transform.position = posZhuzi;
		Distance_CallBack = null;
		NSNSShowWin();
		return true;
	}

	/// <summary>
	/// An Idle2Win animation already started by Evbelio_Animation_ShowWin is kept; any other state
	/// is replaced by idle.
	/// </summary>
	public void NSNSShowWin()
	{
		ChangePlayerSpeedType(Enum_PlayerSpeedState.nomove);
		SetCollectDataAfterWin();
		isWin = true;
		playerView.Revive(true);
		StopCamera();
		bRealWin = false;
		if (eAnimatorState != Enum_PlayerAnimatorState.Idle2Win)
		{
			eAnimatorState = Enum_PlayerAnimatorState.idle;
			playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
		}
		TimeCounter.AddTimeData(10.0f, VictoryShowCheck);
	}

	public void Evbelio_Animation_ShowWin()
	{
		if (eAnimatorState != Enum_PlayerAnimatorState.Idle2Win)
		{
			eAnimatorState = Enum_PlayerAnimatorState.Idle2Win;
			playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
		}
	}

	/// <summary>
	/// null != this uses Unity's overloaded comparison, so a component destroyed before the timer
	/// fires is skipped.
	/// </summary>
	public void VictoryShowCheck(List<object> nothing)
	{
		if (null != this)
		{
			VictoryShowEnd();
		}
	}

	/// <summary>
	/// bTimeLimited is true only while DecomposeRole and DoDead run.
	/// </summary>
	public void TimeLimited()
	{
		enumDeadReason = Enum_DeadReason.TimeOut;
		bTimeLimited = true;
		DecomposeRole();
		DoDead();
		eAnimatorState = Enum_PlayerAnimatorState.fail;
		playerAnimator.SetInteger("iAnimatorState", (int)eAnimatorState);
		bTimeLimited = false;
	}

	private void SetPlayerBorder(bool bBorder)
	{
	}

	public void KeepRoleSafe()
	{
		playerView.ActionAfterDead(false);
		currentRoadNode.ShowHideWuDiGround(true);
		currentRoadNode.ShowNextRoadWuDiGround();
	}

	private void ReLoadFlashControllerScrip()
	{
	}

	public void ChangeMatShader(Shader shader)
	{
		for (int i = 0; i < materials.Count; i++)
		{
			materials[i].renderer.material.shader = null;
			materials[i].renderer.material.shader = shader;
			if (GodBLL.formType_NSNS == RoleData.NSNS_FormType.Dabai)
			{
				materials[i].renderer.material.SetColor("_RimColor", new Color(1.0f, 0.0f, 0.0f, 1.0f));
				materials[i].renderer.material.SetFloat("_RimPower", 0.2f);
				materials[i].renderer.material.SetFloat("_Intensity", 0.79f);
			}
		}
	}

	/// <summary>
	/// Alpha is |cos(π × (t mod 0.5) / 0.5)|, a 0.5 s cycle that goes from 1 down to 0 at 0.25 s
	/// and back up. Example: 1.125 s elapsed gives 0.125 within the cycle and alpha ≈ 0.71. A
	/// missing timer key while flickering ends the immunity and logs an error.
	/// </summary>
	private void UpdateMeterial()
	{
		if (!bFlicking)
		{
			return;
		}
		if (BuffManager.ins.iImReviveKey == -1)
		{
			RemoveImmunityRevive(null);
			Debug.LogError("严重错误");
			return;
		}
		float takenTime = TimeCounter.GetTakenTime(BuffManager.ins.iImReviveKey);
		float num = takenTime % 0.5f;
		float num2 = Mathf.Cos(num / 0.5f * 3.1415927f);
		num2 = Mathf.Abs(num2);
		for (int i = 0; i < materials.Count; i++)
		{
			materials[i].renderer.material.SetFloat("_Alpha", num2);
		}
	}

	/// <summary>
	/// After 2.5 s, RemoveImmunityRevive resets the key to -1 and the alpha to 1.
	/// </summary>
	private void ActiveImmunityRevive()
	{
		bFlicking = true;
		playerBuff.bImmunity_revive = true;
		BuffManager.ins.iImReviveKey = TimeCounter.SetTimeData(BuffManager.ins.iImReviveKey, 2.5f, RemoveImmunityRevive);
	}

	private void RemoveImmunityRevive(List<object> listParam)
	{
		bFlicking = false;
		playerBuff.bImmunity_revive = false;
		BuffManager.ins.iImReviveKey = -1;
		for (int i = 0; i < materials.Count; i++)
		{
			materials[i].renderer.material.SetFloat("_Alpha", 1.0f);
		}
	}

	private void ActiveSkillSpecial()
	{
	}

	private void ActiveChongkeSpecial()
	{
	}

	public void TranslateInput(Enum_PlayerInputTranslateType eTrans)
	{
		eInputTrans = eTrans;
	}

	public void BeginGesture()
	{
		SetPlayerInput(false);
	}

	public void EndGesture()
	{
		SetPlayerInput(true);
	}

	public Transform GetGuadian_Heart()
	{
		if (playerAnimator == null || playerAnimator.myBody == null || playerAnimator.myBody.transGuadian_Heart == null)
		{
			ConstTools.LogError("一定是挂点没有链接到身体上");
		}
		return playerAnimator.myBody.transGuadian_Heart;
	}

	/// <summary>
	/// Skipped in 欢乐无尽 mode. The effect is created once if the Revive_2 count plus iNum_temp_shouhu
	/// is positive and destroyed otherwise. Delegate_RefreshItemNum is raised in both cases.
	/// </summary>
	public void InitXingyun_Always()
	{
		if (ConstValue.attrStageMode == Enum_StageMode.欢乐无尽)
		{
			return;
		}
		int num = GodBLL.publicData.GetItemNum(Enum_ItemID.Revive_2);
		if (num + GameMainBLL.instance.uiRootBLL.iNum_temp_shouhu > 0)
		{
			if (transXingyunEffect == null)
			{
				transXingyunEffect = EffectManager.LoadEffect("Eff_Role_xingyun", base.transform);
				transXingyunEffect.localPosition = Vector3.zero;
			}
		}
		else
		{
			HideXingyun_Always();
		}
		if (Delegate_RefreshItemNum != null)
		{
			Delegate_RefreshItemNum();
		}
	}

	private void LoadXingyun_Short()
	{
		Transform transform = EffectManager.LoadEffect("Eff_Role_xingyun_1", base.transform);
		transform.localPosition = Vector3.zero;
	}

	private void HideXingyun_Always()
	{
		if (transXingyunEffect != null)
		{
			UnityEngine.Object.Destroy(transXingyunEffect.gameObject);
			transXingyunEffect = null;
		}
	}

	public void ShowHide_XingYunShouHuEffect(bool isShow)
	{
		if (transXingyunEffect != null)
		{
			transXingyunEffect.gameObject.SetActive(isShow);
		}
	}

	/// <summary>
	/// Shows only in 手势模式 mode and only the first time, tracked by a PlayerPrefs key.
	/// </summary>
	public void DaoJuTeach_ShiJian()
	{
		if (ConstValue.attrStageMode != Enum_StageMode.手势模式)
		{
			return;
		}
		if (PlayerPrefs.HasKey(Enum_PlayerPrefsKey.KeyTeach_Gesture_ShiJian.ToString()))
		{
			return;
		}
		ConstTools.SetPlayerPrefsState(Enum_PlayerPrefsKey.KeyTeach_Gesture_ShiJian.ToString());
		GameMainBLL.instance.LoadTeachDialog(Enum_TeachDialogType.GestureShiJian);
	}

	/// <summary>
	/// While charge running is on, it reschedules itself every 0.5 s and keeps the WuDi ground
	/// shown on this road node and the next. The chain stops at the first call that finds charge
	/// running off.
	/// </summary>
	public void SolidWater(List<object> nothing = null)
	{
		if (playerBuff.bChargeRunning)
		{
			TimeCounter.AddTimeData(0.5f, SolidWater, null, true);
			currentRoadNode.ShowHideWuDiGround(true);
			currentRoadNode.ShowNextRoadWuDiGround();
		}
	}
}
