/*
 * Resolves the player's contacts with level items and the level-script triggers those contacts
 * fire. OnItemCollider first counts the item, then dispatches on its type: obstacles, enemies,
 * script colliders, coins, props, activity words and arrows. Obstacle hits are judged against the
 * player's facing and lane-change state, and lead to damage through ChangeHeart, a reversed lane
 * change, or nothing while IsImmunity holds. After the switch, bits of trigger.iEffect grant
 * energy, money, gems or score, and the item may be recycled. ColliderEvent runs the scripted
 * effects: the win sequence, time-scale changes, teaching prompts remembered in PlayerPrefs, QTE
 * setup and camera states. The code reads and writes shared player state such as iHeart, iEnergy,
 * bArmor and isWin.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using dradevan.Item;
using dradevan.Tools;

public partial class PlayerManager : MonoBehaviour
{
    /// <summary>
    /// The list argument is not read. The call always passes false to playerView.ActionAfterDead.
    /// </summary>
    public void ActionAfterDead_noWave(List<object> nothing)
    {
        if (this == null)
        {
            Debug.LogError("this == null，请通知程序员");
        }
        playerView.ActionAfterDead(false);
    }

    /// <summary>
    /// Builds the effect name from a role prefix, the attack index and "_1". For example, HuoShen
    /// with iAttack 2 loads "huoshen2_1". Any role type other than the three tested ones uses the
    /// "shuishen" prefix. The effect is parented to the player's own transform.
    /// </summary>
    public void LoadAttackEffect(int iAttack)
    {
        // When bAttack is false, no effect is loaded.
        if (!bAttack)
        {
            return;
        }
        Transform trans;
        if (GodBLL.roleTypeInGame == RoleData.RoleType.HuoShen)
        {
            trans = EffectManager.LoadEffect("huoshen" + iAttack.ToString() + "_1", transform);
        }
        else if (GodBLL.roleTypeInGame == RoleData.RoleType.GuangHuiShen)
        {
            trans = EffectManager.LoadEffect("guanghui" + iAttack.ToString() + "_1", transform);
        }
        else if (GodBLL.roleTypeInGame == RoleData.RoleType.TuoShen)
        {
            trans = EffectManager.LoadEffect("tuoshen" + iAttack.ToString() + "_1", transform);
        }
        else
        {
            trans = EffectManager.LoadEffect("shuishen" + iAttack.ToString() + "_1", transform);
        }
        // Resets the local transform so the effect sits on the player's origin at unit scale.
        // LookRotation(Vector3.forward) is the identity rotation, so the effect faces the player's
        // forward.
        trans.localPosition = Vector3.zero;
        trans.localRotation = Quaternion.LookRotation(Vector3.forward);
        trans.localScale = Vector3.one;
    }

    /// <summary>
    /// The wave is parented to the player's parent, so the player's localPosition is in that same
    /// space and can be copied over directly.
    /// </summary>
    public void LoadDeadShockWaveEffect()
    {
        Transform trans = EffectManager.LoadEffect("DeadShockWave", transform.parent);

        Vector3 posEffect = transform.localPosition;
        // The height is clamped from below by fTimeToSmall. For example, with y at 0.1 and
        // fTimeToSmall at 0.2, the effect is placed at y 0.2.
        if(posEffect.y <= fTimeToSmall)
        {
            posEffect.y = fTimeToSmall;
        }
        trans.localPosition = posEffect;
        trans.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Subtracts straight from iHeart, with no IsImmunity check and without going through
    /// ChangeHeart. DoDead runs once the value reaches zero or less: 3 hearts hit for 3 leaves 0,
    /// which kills.
    /// </summary>
    public void BeHit(int HitHeart)
    {
        
        iHeart -= HitHeart;
        if (iHeart <= 0)
        {
            DoDead();
        }
    }

    /// <summary>
    /// Runs in this order: count the item, run the type-specific reaction, apply the iEffect reward
    /// bits, recycle the item, then CheckDaoJuEffect. A break inside the switch leaves only the
    /// switch, so the later steps still run. Only the JumpOut enemy path returns early.
    /// </summary>
    public void OnItemCollider(ItemNode item, ItemTrigger trigger)
    {
		bool bRecycleItem = true;
		// Items with ID None are not counted. Otherwise dataNew.isUseEnumItemID chooses between
		// the enum value and the configured integer ID.
		if(item.itemID != Enum_ItemID.None)
		{
			if(item.dataNew.isUseEnumItemID)
			{
                playerCount.AddItemNum((int)item.itemID);
			}
            else
			{
                playerCount.AddItemNum(item.dataNew.iItemID);
            }
		}

		switch (item.type)
		{
		case Enum_ItemType.ZhangAi:
		case Enum_ItemType.Other:
		case Enum_ItemType.ZhangAi_Gesture:     
            //手势QTE
			if (GameMainBLL.viewModel == Enum_ViewModel.HuanJing)
			{
				GameRootBLL.ins.QuitHuanJing();
			}
            else
			{
				bool bDead = false;
				// Bit 0 of iEffect marks the contact as harmful. Without it, bHurt stays false on
				// every path below, so neither ChangeHeart nor AfterCollider is called.
				if ((trigger.iEffect & (1 << 0)) != 0)
				{
					bDead = true;
				}

				// Only the three hurt trigger types are handled here. Other trigger types on
				// obstacles go straight to the reward bits after the switch.
				if (trigger.type == Enum_ItemTriggerType.Hurt 
                    || trigger.type == Enum_ItemTriggerType.HurtOrDisappear
                    || trigger.type == Enum_ItemTriggerType.HurtOrHitEnemy)
				{
					// Stored before the outcome is known, so it is set even when the hit ends up
					// ignored.
					isChangeRoadAfterRevive = trigger.isChangeRoadAfterRevive;
                    // Directly hurting triggers skip the geometry test below. They damage whenever
                    // bit 0 is set and the player is not immune.
                    if(trigger.isDirectlyHurt)
                    {
                        // While immune, AfterCollider still runs, so the item's triggers are
                        // hidden and it can fly off, but hearts are unchanged.
                        if(IsImmunity())                                                                    //无敌状态且静止伤害，直接无效
                        {
                            AfterCollider(item, trigger);
                            break;
                        }

                        bool bHurt = false;
                        if (bDead)
                        {
                            enumDeadReason = Enum_DeadReason.ColliderItem;
                            strDeadItemName = item.strPrefabName;
                            bHurt = ChangeHeart(item.iHurtNum);
                        }
                        // AfterCollider only runs when ChangeHeart reports that damage was
                        // applied.
                        if (bHurt)
                        {
                            AfterCollider(item, trigger);
                        }
                        break;
                    }

					// Projects the vector from the player to the trigger bounds' center onto the
					// player's forward (pDotF) and right (pDotR) axes. A positive pDotF means the
					// center is ahead; a positive pDotR means it lies to the right.
					Vector3 posHit = trigger.collider.bounds.center;
					Vector3 vHalfSize = trigger.collider.bounds.extents;
					Vector3 vDirHit = posHit - transform.position;
					float pDotF = Vector3.Dot(vDirHit, transform.forward.normalized);
					float pDotR = Vector3.Dot(vDirHit, transform.right.normalized);
					bool isBehind = false;
					// A center level with or behind the player counts as behind. In the frontal
					// branch such contacts are ignored.
					if (pDotF <= 0.0f)
					{
						isBehind = true;
					}
					// The frontal case applies when the player is not changing lanes, or is moving
					// away from the obstacle's side (for example moving left while pDotR is
					// positive). The else branch is a lane change into the obstacle's side.
					if ((eMoveState != Enum_PlayerMoveState.left && eMoveState != Enum_PlayerMoveState.right) ||
					    ((eMoveState == Enum_PlayerMoveState.left && pDotR > 0) || (eMoveState == Enum_PlayerMoveState.right && pDotR < 0)))
					{
						// Frontal contacts only hurt when the obstacle center is ahead of the
						// player.
						if (!isBehind)
						{
							bool bHurt = false;
							if (bDead)
							{
                                if (IsImmunity())                                                                   //无敌状态且不是强制伤害，直接无效
                                {
                                    AfterCollider(item, trigger);
                                    break;
                                }

								enumDeadReason = Enum_DeadReason.ColliderItem;
								strDeadItemName = item.strPrefabName;
								bHurt = ChangeHeart(item.iHurtNum);
							}
							if (bHurt)
							{
								AfterCollider(item, trigger);
							}
						}
					}
					else
					{
						// For a lane change into the obstacle, this decides whether to take damage
						// or bounce back to the previous lane.
						bool isFront = true;
						// The dot product is about 0 when the player faces along x and about ±1
						// when facing along z. That picks which half-extent lies along the
						// player's forward (lenF) and which lies sideways (lenD). For example,
						// facing +z gives lenF = extents.z and lenD = extents.x.
						float vForward = Vector3.Dot(Vector3.forward, transform.forward.normalized);
						float lenF = 0;
						float lenD = 0;
						if (Mathf.Abs(vForward) < 0.01f)
						{
							lenF = vHalfSize.x;
							lenD = vHalfSize.z;
						}
						else if (Mathf.Abs(vForward) > 0.99f)
						{
							lenF = vHalfSize.z;
							lenD = vHalfSize.x;
						}
						else
						{
                            // For any other angle, both lengths stay 0, so raw center offsets are
                            // compared.
                            Debug.Log("Error，非标准的角度，角色的朝向不在x方向或者y方向上");
						}

						// Compares the gap to the obstacle's near face along forward against the
						// gap sideways. With extents (0.5,1,1) facing +z, pDotF 1.5 and pDotR 0.8:
						// 0.5 > 0.3, so it is damage. With pDotF 1.2: 0.2 < 0.3, so the lane
						// change is reversed. Centers behind the player always reverse it.
						if (!isBehind && pDotF - lenF > Mathf.Abs(pDotR) - lenD)
						{
							isFront = false;
						}

						// Queues the opposite lane command, sending the player back out of the
						// obstacle's side.
						if (isFront)
						{
							//move to ok place

							if (eMoveState == Enum_PlayerMoveState.left)
							{
								AddCommand(CommandRight);
							}
							else if (eMoveState == Enum_PlayerMoveState.right)
							{
								AddCommand(CommandLeft);
							}
							else
							{
								Debug.Log("OnItemCollider中的逻辑错误");
							}
						}
						else
						{
                            // Same immunity rule as the frontal branch: the item is released, but
                            // no damage is taken.
                            if (IsImmunity())                                                                           //无敌状态且不是强制伤害，直接无效
                            {
                                AfterCollider(item, trigger);
                                break;
                            }

							bool bHurt = false;
							if (bDead)
							{
								enumDeadReason = Enum_DeadReason.ColliderItem;
								strDeadItemName = item.strPrefabName;
								bHurt = ChangeHeart(item.iHurtNum);
							}
							if (bHurt)
							{
								AfterCollider(item, trigger);
							}
						}
					}
				}

			}

			break;
		case Enum_ItemType.Enemy:
			// An attack trigger only matters while armored. The enemy is registered with
			// attackManager, and an attack command is queued only if attackManager allows it and
			// power-up is not active.
			if (trigger.type == Enum_ItemTriggerType.Attack)									//碰撞器-敌人-碰撞器
			{
				if (bArmor)
				{
					attackManager.AddEnemy(item);
					if (attackManager.CanAttack(item))
					{
						if (!playerBuff.bPowerUp)
						{
							AddCommand(CommandAttack );
						}
					}
				}
			}
			else if (trigger.type == Enum_ItemTriggerType.DestroyEnemy)
			{
			    if (GameMainBLL.viewModel == Enum_ViewModel.HuanJing)
			    {
			        GameRootBLL.ins.QuitHuanJing();
			    }
                else
                {
                    bool bDestroy = false;
                    // Armor or immunity destroys the enemy through ExecuteStrike. Otherwise
                    // item.iHurtNum is applied. Unlike obstacles, this path does not look at bit 0
                    // of iEffect.
                    if (bArmor || IsImmunity())
                    {
			            bDestroy = true;
			        }		 
			        if (bDestroy)
			        {
			            attackManager.ExecuteStrike(item);
			        }
			        else
			        {
			            bool bHurt = ChangeHeart(item.iHurtNum);
			        }
                }
				
			}
                else if (trigger.type == Enum_ItemTriggerType.BossActive)
                {
                    // Activates the boss only when BasicBoss.ins exists.
                    if (BasicBoss.ins != null)
                    {
                        BasicBoss.ins.ActiveBoss();
                    }
                }
			else if (trigger.type == Enum_ItemTriggerType.JumpOut)
			{
				// The enemy appears for MoRen always, for QingJia only without armor, and for
				// ZhongJia only with armor.
				if (item.enemyShowCondition == Enum_EnemyShowCondition.MoRen ||
				    (item.enemyShowCondition == Enum_EnemyShowCondition.QingJia && !bArmor) ||
				    (item.enemyShowCondition == Enum_EnemyShowCondition.ZhongJia && bArmor))
				{
					item.scriptEnemyAction.OnAppear();
				}
				else
				{
					// A non-matching enemy is recycled and the method returns here. The reward
					// bits, the destroy step and CheckDaoJuEffect are all skipped for it.
					item.AddToBuffer();
					return;
				}
			}
			break;
		case Enum_ItemType.Collider:
			// Script colliders carry no reward logic of their own here; ColliderEvent handles
			// them.
			ColliderEvent(item, trigger);
			break;
		case Enum_ItemType.JinBi:
			// Each coin, energy or diamond ID group gets its own effect on GetGuadian_Heart and
			// its own sound. Unlisted IDs get neither.
			switch (item.itemID)
			{
			case Enum_ItemID.XiaoJinBi:
			case Enum_ItemID.ZhongJinBi:
			case Enum_ItemID.DaJinBi:
				EffectManager.LoadEffect("Eff_Role_Eatglod", GetGuadian_Heart(), new Vector3(0, 0, 0), Quaternion.identity, Vector3.one);
				SoundManager.PlayerSoundEffect(Enum_SoundEffect.Game_EatCoin);
				break;
			case Enum_ItemID.XiaoNengLiangDou:
			case Enum_ItemID.ZhongNengLiangDou:
			case Enum_ItemID.DaNengLiangDou:
				EffectManager.LoadEffect("Eff_Role_EatEnergy", GetGuadian_Heart(), new Vector3(0, 0.3f, 0), Quaternion.identity, Vector3.one);
				SoundManager.PlayerSoundEffect(Enum_SoundEffect.Game_EatEnergy);
				break;
			case Enum_ItemID.xiaozuanshi:
			case Enum_ItemID.zuanshi_5:
			case Enum_ItemID.zuanshi_100:
				EffectManager.LoadEffect("Eff_Role_Eatglod", GetGuadian_Heart(), new Vector3(0, 0, 0), Quaternion.identity, Vector3.one);
				SoundManager.PlayerSoundEffect(Enum_SoundEffect.Game_EatCoin);
				// xiaozuanshi shows the _1 UI effect. Both other diamond IDs share the _5 effect.
				if(item.itemID == Enum_ItemID.xiaozuanshi)
				{
					GameMainBLL.instance.uiRootBLL.ShowUIEffect_WithAnchor(Enum_Effect_DanMu_UI.Eff_DanMu_Center_zuanshi_1.ToString(),new Vector3(0,0,0), new Vector3(1,1,1), UIAnchor.Side.Center); 
				}
				else
				{
					GameMainBLL.instance.uiRootBLL.ShowUIEffect_WithAnchor(Enum_Effect_DanMu_UI.Eff_DanMu_Center_zuanshi_5.ToString(),new Vector3(0,0,0), new Vector3(1,1,1), UIAnchor.Side.Center); 
				}
				break;
			}
			break;
		case Enum_ItemType.DaoJu:
			switch (item.itemID)
			{
            case Enum_ItemID.TouZi:
				EffectManager.LoadEffect("Eff_Role_EatEnergy", GetGuadian_Heart(), new Vector3(0, 0.3f, 0), Quaternion.identity, Vector3.one);
				SoundManager.PlayerSoundEffect(Enum_SoundEffect.Game_EatEnergy);
				break;
            case Enum_ItemID.Stage_Box:
                // The box reward is only raised when GameMainBLL_Evbelio.instance exists.
                if(GameMainBLL_Evbelio.instance != null)
                {
                    GameMainBLL_Evbelio.instance.action_EarnLiBao();
                }
                break;
			}
			break;
		case Enum_ItemType.Activity_Word:
            // Uses iItemValue, turned into a string, as the word key and adds one to that word's
            // count.
            GodBLL.publicData.Activity_ChangeWordNum((item.iItemValue).ToString(), 1);
			EffectManager.LoadEffect("Eff_Role_EatEnergy", GetGuadian_Heart(), new Vector3(0, 0.3f, 0), Quaternion.identity, Vector3.one);
			break;
		case Enum_ItemType.Arrow:
            GameMainBLL.instance.uiRootBLL.QTE_EatArrow(item);
            break;
		default:
			break;
		}	
                
		
        // Reward bits are applied after the type switch: bit 4 gives energy and starts the energy
        // fly, bit 6 gives money, bit 7 gives gems, and bit 2 gives endless score. For example,
        // iEffect 80 (bits 4 and 6) gives energy and money only.
        if ((trigger.iEffect & (1 << 4)) != 0)
        {
            AddEnergy(item);
            item.EnergyFly();
        }
        if ((trigger.iEffect & (1 << 6)) != 0)
        {
            AddMoney(item);
        }
		if ((trigger.iEffect & (1 << 7)) != 0)
		{
			AddGem(item);
		}
        if ((trigger.iEffect & (1 << 2)) != 0)
        {
            // Unlike AddMoney, this call does not check GameMainBLL_Evbelio.instance for null.
            GameMainBLL_Evbelio.instance.Delegate_OnAddScore(item.iEndlessScore, item);
        }

        // Returns the item to its buffer only when the trigger asks for destruction.
        if (trigger.isDestroyAfterTrigger && bRecycleItem)
        {
            item.AddToBuffer();
        }

        // Runs last on every path except the JumpOut early return. OnItemColliderExit holds the
        // matching removal call.
        CheckDaoJuEffect(item, trigger);
    }

    public void OnItemColliderExit(ItemNode item, ItemTrigger trigger)
    {
        CheckAndRemoveDaoJuEffect(item, trigger);
    }

    /// <summary>
    /// An iKeyUnEquip of -1 means no unequip timer is pending. Clearing bArmoring before filling
    /// energy lets AddEnergy's equip check pass when the player is not already armored.
    /// </summary>
    public void ClickNengliangOK()
    {
        if(iKeyUnEquip != -1)
        {
            TimeCounter.ClearTimeData(iKeyUnEquip);
            iKeyUnEquip = -1;
            bArmoring = false;
        }
        AddEnergy(iMaxEnergy);
    }

    /// <summary>
    /// Energy is ignored while bLarger is set, unless isNSNS is true. The counter increments once
    /// per accepted call.
    /// </summary>
    public void AddEnergy(float delta)
    {
        if(!GodBLL.instance.isNSNS && playerBuff.bLarger)
        {
            return;
        }
		ConstValue.i_NengLiangDou_Num++;
        iEnergy += delta;
        // Clamped to [0, iMaxEnergy]. For example, 90 plus 20 with a max of 100 gives 100, which
        // equips armor if the player is neither armored nor arming. Listeners receive (int)delta
        // as requested, so 20 is passed even though only 10 was stored.
        iEnergy = Mathf.Clamp(iEnergy, 0, iMaxEnergy);
        if(iEnergy == iMaxEnergy && !bArmor && !bArmoring)
        {
            EquipArmor_Root();
        }
        if(iEnergy <= iMaxEnergy)
        {
            if (OnNengLiangChange != null)
            {           
                OnNengLiangChange(iEnergy, iMaxEnergy, (int)delta);
            }
        }
    }

	private void AddMoney(ItemNode item)
	{
        // Passes the item's configured value and true to the money action, and only when both the
        // instance and the action exist.
        int iAddMoney = item.iItemValue;
        if (GameMainBLL_Evbelio.instance != null && GameMainBLL_Evbelio.instance.action_AddMoney != null)
        {
            GameMainBLL_Evbelio.instance.action_AddMoney(iAddMoney, true);
        }
    }

	private void AddGem(ItemNode item)
	{
		var addGem = item.iItemValue;

		// The listed stage modes add to the stage gem counter only. The two endless modes also add
		// to the persistent attrGouYu. Any other mode adds nothing.
		switch (ConstValue.attrStageMode)
		{
		case Enum_StageMode.普通关卡:
			case Enum_StageMode.寻宝模式:
			case Enum_StageMode.答题模式:
			case Enum_StageMode.教学模式:
			case Enum_StageMode.手势模式:
			GameMainBLL.instance.iStageGem.attrValue += addGem;
			break;
			case Enum_StageMode.无尽模式:
			case Enum_StageMode.欢乐无尽:
			GodBLL.publicData.attrGouYu += addGem;
			GameMainBLL.instance.iStageGem.attrValue += addGem;
			break;
		}
	}
	
	/// <summary>
	/// 功能：角色获得不同的能量豆
	/// </summary>
	public void AddEnergy(ItemNode item)
	{
        // Armored players use iItemValueZ. Double energy shifts the value left by one, so 5
        // becomes 10.
        int iValueTemp = bArmor ? item.iItemValueZ : item.iItemValue;						//分甲态和轻甲态的能量豆
		int iValueEnergy = playerBuff.bDoubleEnergy ? (iValueTemp << 1) : iValueTemp;		//双倍能量逻辑
        AddEnergy(iValueEnergy);
        // Only 无尽模式 applies attrEndlessScoreMultiple; every other mode uses 1. The score is added
        // even when AddEnergy rejected the energy because of bLarger.
        int iTempMultiple = 1;
		switch (ConstValue.attrStageMode)
		{
		case Enum_StageMode.无尽模式:
			iTempMultiple = ConstValue.attrEndlessScoreMultiple;
			break;
		}
        GameMainBLL.instance.iStageScore.attrValue += iNSNS_EnergyScore*iTempMultiple;
    }

    public void AfterCollider(ItemNode item, ItemTrigger trigger)
    {
        // Hides the item's triggers first, so the same item cannot collide again while it flies
        // off.
        item.HideTriggers();
        switch (trigger.type)
        {
            case Enum_ItemTriggerType.HurtOrHitEnemy:
                trigger.ItemFly();
                
                // A hit enemy is counted as killed only when item.isHaveCount is false.
                if(!item.isHaveCount)
                {
                    playerCount.KillEnemy(item);
                }
                break;
            case Enum_ItemTriggerType.Hurt:
            case Enum_ItemTriggerType.Item_Jump:
                trigger.ItemFly();
                break;
            default:
                // For trigger types not listed above, the item only flies when bit 5 of iEffect is
                // set.
                if ((trigger.iEffect & (1 << 5)) != 0)
			    {
				    trigger.ItemFly();
			    }
                break;
        }
		
    }

    /// <summary>
    /// Melee damage follows the same immunity rule as obstacles and goes through ChangeHeart, not
    /// BeHit.
    /// </summary>
    public void SufferMelee(int iHurt)
    {
        if (IsImmunity())
        {
            return;
        }
		bool bDead = false;//隐患
        bDead = ChangeHeart(iHurt);
    }

    /// <summary>
    /// Disables the follow-camera component if one is present, and always disables player input.
    /// </summary>
    void StopCamera()
    {
        if(playerCamera)
        {
            playerCamera.enabled = false;
        }
        SetPlayerInput(false);
    }

    /// <summary>
    /// Statistics are recorded before isWin and the view change. GameOverEvent runs as a coroutine
    /// after delayTime, while the win animation starts immediately.
    /// </summary>
    public void ShowWin(float delayTime = 0f)
    {
        ChangePlayerSpeedType(Enum_PlayerSpeedState.nomove);

        SetCollectDataAfterWin();

        isWin = true;
        playerView.Revive(true);
        StopCamera();
        StartCoroutine(GameOverEvent(true, delayTime));
        eAnimatorState = Enum_PlayerAnimatorState.VictoryShow;
        playerAnimator.Play(Enum_PlayerAnimatorStateName.win);
    }

    private void SetCollectDataAfterWin()
    {
        // Hearts lost during the stage. Losing 0 counts both full-health and lose-one clears;
        // losing 1 (for example 3 max and 2 left) counts only the lose-one clear.
        int iCostHeart = iMaxHeart - iHeart;
        if (iCostHeart <= 0)
        {
            playerCount.AddOtherCount(CollectData.Enum_CountType.FullHpClearStageTime);
        }

        if (iCostHeart <= 1)
        {
            playerCount.AddOtherCount(CollectData.Enum_CountType.LoseOneHpClearStageTime);
        }
		// The stage time is truncated to an int before being recorded. The stage timer is stopped
		// only after it has been read.
		playerCount.AddOtherCount(CollectData.Enum_CountType.StageClearTime, (int)GameMainBLL.instance.uiRootBLL.fTimeGame_stage);//统计通关时间

		GameMainBLL.instance.StopStageTimeCounter();
    }

    void ColliderEvent(ItemNode item, ItemTrigger trigger)
    {
		
        // Disabling the trigger's collider first keeps this effect from firing again on the same
        // collider until something re-enables it.
        trigger.collider.enabled = false;
        switch (item.triggerEffectType)
        {
            case Enum_ItemTriggerEffectType.CameraStop:
                isWin = true;
                StopCamera();
                ConstValue.isHideUI = true;
                GodBLL.gameState = Enum_GameState.Game_Action_Pause;
                break;
            // Freezes input, buffs, callbacks and timers, then hands the camera to a scripted end
            // path. This is a different route to victory from ShowWin.
            case Enum_ItemTriggerEffectType.ShowWin:
                {
                    Times_CS.ins.Pause_Curr();//减速 判断完胜利后 停计时器//
                    if (playerBuff.bLarger)
                    {
                        DoSmaller();                       
                    }
					SetPlayerInput(false);
					ClearBuffs();
					ClearCallback();
					ClearSpecialTimeCounter();
					ChangePlayerSpeedType(Enum_PlayerSpeedState.processQTE);
					
					GameMainBLL.instance.uiRootBLL.HideShow_All_UI(false);

					AnimatorSprint();
					isWin = true;
					MovetoMiddleBeforeVectory();
	
                    SetPlayerBorder(false);

					GameMainBLL.instance.uiRootBLL.Pause_TimeGame_Curr();
					//统计
					GodBLL.DaojuNum_InStage(playerCount.data);

		            CameraPathControlPoint cameraPathControlPoint = null;
		
					// posRoleInMiddle is read after MovetoMiddleBeforeVectory has run, and is
					// flattened to y 0 before the path is placed.
					Vector3 posRole = posRoleInMiddle;
                    posRole.y = 0;
		            CameraPathBLL cameraPathBLL = CameraPathBLL.LoadCameraPath("CameraPathEnd", GameMainBLL.instance.transform, posRole, transform.rotation, false, ref cameraPathControlPoint);
                    if (cameraPathControlPoint != null)
					{
						// Seeds the path's control point with the live camera position and
						// forward, so the scripted path starts from the current view.
						cameraPathControlPoint.worldPosition = playerCamera.cameraObject.transform.position;
						cameraPathControlPoint.trackDirection = playerCamera.cameraObject.transform.forward;
					}
                    else
                    {
                        Debug.LogError("卧槽，严重错误");
                    }
                    
                    // The follow camera is switched off only after its transform has been copied
                    // into the path.
                    playerCamera.enabled = false;

					cameraPathBLL.scriptCameraAnimator.Play();

					HideXingyun_Always();
					ConstValue.isTeachModel = false;
					ConstValue.isHideUI = true;
					GameMainBLL.instance.uiRootBLL.ShowHideCountDownTime(false);
                    if (GameMainBLL_Evbelio.instance != null)
                    {
                        if (GameMainBLL_Evbelio.instance.action_OnTriggerShowWin != null)
                        {
                            GameMainBLL_Evbelio.instance.action_OnTriggerShowWin();
                        }
                    }
                }
                break;
            case Enum_ItemTriggerEffectType.SetTimeScaleWhenWin:
                // The index is a percentage: 50 gives a time scale of 0.5.
                GameRootBLL.SetTimeScale((float)item.iTriggerEffectIndex / 100.0f);
                if(currentRoadNode == null)
                {
                    ConstTools.LogError("胜利时，当前路段为null了");
                }
                if(currentRoadNode.transTarget == null)
                {
                    ConstTools.LogError("胜利时，柱子点为null了");
                }
                posZhuzi = currentRoadNode.transTarget.position;
                // Scene_End is looked up under the target's grandparent, and the zhuzi object
                // under its parent. Update_Win is then installed as the distance callback.
                transSceneEnd = currentRoadNode.transTarget.parent.parent.FindChild("Scene_End");
                transZhuzi = currentRoadNode.transTarget.parent.FindChild("Scene_End_zhuzi");
                Distance_CallBack = Update_Win;
                break;
            case Enum_ItemTriggerEffectType.Boss:
                break;
            case Enum_ItemTriggerEffectType.Condition:
                playerCount.AddColliderIndex(item.iTriggerEffectIndex);
                break;
            case Enum_ItemTriggerEffectType.QuitHuanJing:
                GameRootBLL.ins.QuitHuanJing();
                break;
		// Skipped once the main teaching is finished in stage 1, or the brain teaching is finished
		// in stage 101.
		case Enum_ItemTriggerEffectType.TeachOperation:
			if (IsFinishTeachStage() && ConstValue.iStageIndex == 1)                                // 第一个关卡教学结束
			{
				break;
			}
			else if (IsFinishBrainTeach() && ConstValue.iStageIndex == 101)                         // 有尽头脑教学教学结束
			{
				break;
			}

			// waitForInput is set even when the index is not a defined action.
			waitForInput = true;
                // The trigger index is cast to an action. A defined action named X loads the
                // object "Teach_X".
                Enum_PlayerAction eAction = (Enum_PlayerAction)(item.iTriggerEffectIndex);
                if (Enum.IsDefined(typeof(Enum_PlayerAction), eAction))
                {
                    GameMainBLL.instance.iOperateSoundTime++;
					if (teach != null)
					{
						teach.AimAction = eAction;
					}
                    StringBuilder strName = new StringBuilder();
                    strName.Append("Teach_");
                    strName.Append(eAction.ToString());
                    GameMainBLL.instance.LoadOperationTeachObject(strName.ToString());
                }
			break;
		case Enum_ItemTriggerEffectType.TeachSetTimeScale0:
			if (IsFinishTeachStage() && ConstValue.iStageIndex == 1)                                // 第一个关卡教学结束
			{
				break;
			}
			else if (IsFinishBrainTeach() && ConstValue.iStageIndex == 101)                         // 有尽头脑教学教学结束
			{
				break;
			}

			// Freezes time only when it is already slowed below 1, so an earlier SetTimeScale
			// trigger must slow the game first.
			if(Time.timeScale < 1)
			{
				GameRootBLL.SetTimeScale(0.0f);
            }
            break;
		case Enum_ItemTriggerEffectType.AllowOperation:
			TeachFinish();
			SetPlayerInput(true);
			break;
		case Enum_ItemTriggerEffectType.AddAnger:
			AddAnger(item.iTriggerEffectIndex);
			break;
		case Enum_ItemTriggerEffectType.ShowDialog:
			// Undefined dialog values do nothing. Most defined ones pause counters with
			// PauseSomeCounter after loading the dialog.
			Enum_TeachDialogType eTeachDialogType = (Enum_TeachDialogType)(item.iTriggerEffectIndex);
			if(Enum.IsDefined(typeof(Enum_TeachDialogType), eTeachDialogType))
			{
				switch (eTeachDialogType)
				{
					case Enum_TeachDialogType.Boss:
						string strBossTips = Enum_PlayerPrefsKey.TeachOfBossFight.ToString();
						// The boss dialog is shown once ever: its PlayerPrefs key is written the
						// first time.
						if (!PlayerPrefs.HasKey(strBossTips))
						{
							GameMainBLL.instance.LoadTeachDialog(eTeachDialogType);
							PlayerPrefs.SetInt(strBossTips, 1);
							PlayerPrefs.Save();
							TimeCounter.PauseSomeCounter();
						}
						break;
					case Enum_TeachDialogType.EatEnergy:
						if(IsFinishSkillTeach() || IsFinishTeachStage())
						{
							break;
						}
						GameMainBLL.instance.LoadTeachDialog(eTeachDialogType);
						TimeCounter.PauseSomeCounter();
						break;
					case Enum_TeachDialogType.UseXingYunShouHu:
						GameMainBLL.instance.LoadTeachDialog(eTeachDialogType);
						TimeCounter.PauseSomeCounter();
						break;
					case Enum_TeachDialogType.AllowInput:
					if (!IsFinishTeachStage())
					{
						GameMainBLL.instance.LoadTeachDialog(eTeachDialogType);
						TimeCounter.PauseSomeCounter();
					}
					break;

					case Enum_TeachDialogType.UseSkill:
					if (IsFinishSkillTeach())
					{
						break;
					}
					// While jumping, the skill dialog is deferred to the next landing through
					// EnterSurface_Callback, and this path does not call PauseSomeCounter.
					if (eMoveState == Enum_PlayerMoveState.jump ||
						eMoveState == Enum_PlayerMoveState.jumpDown)
					{
						EnterSurface_Callback += ShowSkillTeach;
					}
					else
					{
						ShowSkillTeach();
						TimeCounter.PauseSomeCounter();
					}
					break;
                    case Enum_TeachDialogType.AllowInput_Brain:
                        if(!IsFinishBrainTeach())
                        {
                            GameMainBLL.instance.LoadTeachDialog(eTeachDialogType);
                            // Brain teaching is marked finished as soon as its dialog is shown.
                            // Both IsFinishBrainTeach and the QTE case read this key.
                            PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeyFinishBrainTeach.ToString(), 1);
                            PlayerPrefs.Save();
                            TimeCounter.PauseSomeCounter();
                        }
                        break;
                }
			}
			break;
		case Enum_ItemTriggerEffectType.TeachFinish:
			// Persists the flag that IsFinishTeachStage reads.
			PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeyFinishTeach.ToString(), 1);
			PlayerPrefs.Save();
			break;
        case Enum_ItemTriggerEffectType.SetTimeScale:
            // Same percentage rule as above: 25 gives 0.25.
            GameRootBLL.SetTimeScale((float)item.iTriggerEffectIndex / 100.0f);
            break;
        case Enum_ItemTriggerEffectType.SetTimeScale0:
            if (Time.timeScale < 1)
            {
                GameRootBLL.SetTimeScale(0.0f);
            }
            break;
		case Enum_ItemTriggerEffectType.ShowTanMu:
			// BossWarning and QTEWarning go to the UI layer. StageClear loads as a world effect
			// under GameMainBLL.
			Enum_TanMuType eTanMuType = (Enum_TanMuType)(item.iTriggerEffectIndex);
			var posTanMu = Vector3.zero;
			var scaleTanMu = Vector3.one;
			Transform transParent = null;
                if (Enum.IsDefined(typeof(Enum_TanMuType), eTanMuType))
			{
				string strName = null;
					bool isShowAtUI = false;
					bool isJiYiXunLian = false;
			switch (eTanMuType)
			{
			case Enum_TanMuType.BossWarning:
				strName = "TanMu_BossWaring";
				posTanMu = new Vector3(0,-260,0);
					scaleTanMu = new Vector3(120,120,1);
					isShowAtUI = true;
				break;
			case Enum_TanMuType.StageClear:
				strName = "TanMu_TongGuan";
				transParent = GameMainBLL.instance.transform;
				posTanMu = Vector3.zero;
					isShowAtUI = false;
					break;
					case Enum_TanMuType.QTEWarning:
						strName = Enum_Effect_DanMu_UI.Eff_DanMu_Center_JiYiXunLian.ToString();
						posTanMu = new Vector3(0,0,0);
						scaleTanMu = new Vector3(1,1,1);
						isShowAtUI = true;
						isJiYiXunLian = true;
						break;
			}
					if (isShowAtUI)
					{
						var trans = GameMainBLL.instance.uiRootBLL.ShowUIEffect(strName, posTanMu, scaleTanMu);
						if (isJiYiXunLian)
						{
							// The QTE warning's transform is kept so the QTE case can remove it.
							transJiYiXunLian = trans;
						}
					}
					else
					{
			EffectManager.LoadEffect(strName, transParent, posTanMu, Quaternion.identity);
				}
			}
			break;
			case Enum_ItemTriggerEffectType.QTE:
				if (transJiYiXunLian != null)
				{
					// Returns the warning effect to the effect pool only while it is still active.
					if (transJiYiXunLian.gameObject.activeSelf)
					{
						ObjectManager.Destroy(EffectManager.strPoolName, transJiYiXunLian);
					}
				}
				
				// Only the presence of the brain-teach key is checked here, not its value. Without
				// the key, outside 欢乐无尽, the view gets a fixed one-node sequence whose answer is
				// Up.
				if (PlayerPrefs.HasKey(Enum_PlayerPrefsKey.KeyFinishBrainTeach.ToString()) || ConstValue.attrStageMode == Enum_StageMode.欢乐无尽)
				{
					GameMainBLL.instance.uiRootBLL.QTE_SetView(item.iTriggerEffectIndex, item.transform.position);
				}
				else
				{
					List<QTEViewBLL.QTENode> listQTE = new List<QTEViewBLL.QTENode>();
					QTEViewBLL.QTENode node = new QTEViewBLL.QTENode();
					node.answer = Enum_Direction.Up;
					node.arrowLeft = Enum_Direction.Up;
					node.arrowRight = Enum_Direction.Down;
					listQTE.Add(node);
					GameMainBLL.instance.uiRootBLL.QTE_SetView(item.iTriggerEffectIndex, item.transform.position, listQTE);
				}
				QTEStart();
				break;
			case Enum_ItemTriggerEffectType.QTE_EatArrow://记忆训练，吃箭头道具 显示特效
				GameMainBLL.instance.uiRootBLL.QTE_EatArrow(item);
				// After the arrow has been passed to the UI, the item's object is hidden.
				if(item != null)
				{
					item.gameObject.SetActive(false);
				}
				break;
			case Enum_ItemTriggerEffectType.QTE_Finish:
				if(GameMainBLL.instance != null && GameMainBLL.instance.uiRootBLL != null)
				{
					// Closes all of these views only when both GameMainBLL.instance and its
					// uiRootBLL exist.
					GameMainBLL.instance.uiRootBLL.Close_View_JLY_ALL();
				}	
				if(item != null)
				{
					item.gameObject.SetActive(false);
				}
				break;
			case Enum_ItemTriggerEffectType.CallGameRun:
				if (GameMainBLL.instance != null)
				{
					GameMainBLL.instance.StartStageTimeCounter();
				}
				break;
		case Enum_ItemTriggerEffectType.JinZhiJieLi:
			// JinZhiJieLi sets bJinZhiJieLi and YunXuJieLi clears it.
			bJinZhiJieLi = true;
			break;
		case Enum_ItemTriggerEffectType.YunXuJieLi:
			bJinZhiJieLi = false;
			break;
		case Enum_ItemTriggerEffectType.ShowAfterQteWin:
			// The item's event runs only if the previous QTE result was a win.
			if (GameMainBLL.instance.uiRootBLL.QTE_GetPrevResult())
			{
				item.EventRun_ShowAfterQTEWin();
			}
			break;
		case Enum_ItemTriggerEffectType.Teach_JiLuYi:
			QTEViewBLL.bTeachJLY = true;
			break;
            case Enum_ItemTriggerEffectType.GestureBegin:
                GameMainBLL.instance.BeginGesture();
                break;
            case Enum_ItemTriggerEffectType.GestureEnd:
                GameMainBLL.instance.EndGesture();
                break;
            case Enum_ItemTriggerEffectType.ForceShowAccount:
                VictoryShowEnd();
                break;
            case Enum_ItemTriggerEffectType.Enter_SuiDao:
                // Entering and leaving a tunnel switch the normal camera state over 0.5.
                playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.Enter_SuiDao, 0.5f);
                break;
            case Enum_ItemTriggerEffectType.GoOut_SuiDao:
                playerCamera.SetChangeNormalCamera(Enum_NormalCameraState.normal, 0.5f);
                break;
		}
    }

	/// <summary>
	/// A missing key or a stored 0 both mean unfinished; any nonzero value means finished. The
	/// method is static, so it can be called without a player instance.
	/// </summary>
	public static bool IsFinishTeachStage()
	{
		string strKey = Enum_PlayerPrefsKey.KeyFinishTeach.ToString();
		int iValue = 0;
		if (PlayerPrefs.HasKey(strKey))
		{
			iValue = PlayerPrefs.GetInt(strKey);
		}

		if (iValue == 0)
		{
			return false;
		}
		else
		{
			return true;
		}
	}

	/// <summary>
	/// Same rule as IsFinishTeachStage, applied to the brain-teach key that the AllowInput_Brain
	/// dialog writes.
	/// </summary>
	public static bool IsFinishBrainTeach()
	{
		string strKey = Enum_PlayerPrefsKey.KeyFinishBrainTeach.ToString();
		int iValue = 0;
		if (PlayerPrefs.HasKey(strKey))
		{
			iValue = PlayerPrefs.GetInt(strKey);
		}

		if (iValue == 0)
		{
			return false;
		}
		else
		{
			return true;
		}
	}

	/// <summary>
	/// Same rule again, for the skill-teach key. This file only reads that key and never writes it.
	/// </summary>
	private bool IsFinishSkillTeach()
	{
		int iValue = 0;
		string strKey = Enum_PlayerPrefsKey.KeyFinishSkillTeach.ToString();
		if (PlayerPrefs.HasKey(strKey))
		{
			iValue = PlayerPrefs.GetInt(strKey);
		}

		if (iValue == 0)
		{
			return false;
		}
		else
		{
			return true;
		}
	}
}
