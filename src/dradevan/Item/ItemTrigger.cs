/*
 * Reacts when an item's trigger collider is touched. For the player tag it branches on the trigger
 * type: moving, dropping, tweening, animating, jumping, hurting or counting. The cases that don't
 * return go on to PlayerManager.OnItemCollider and may hide the trigger. Hero-skill and
 * dead-player contacts take separate paths. It also resizes the box collider along z from a base
 * size cached on first use.
 */
namespace dradevan.Item
{
	using UnityEngine;
	using System.Collections.Generic;
	using dradevan.Tools;
	
	public class ItemTrigger : MonoBehaviour
	{
		public Enum_ItemTriggerType type;
		[HideInInspector]
		public int iEffect;
		public ItemNode itemNode;
		public bool isDestroyAfterTrigger;
		public bool isChangeRoadAfterRevive;
		public bool isHideAfterTrigger;
		public bool isDirectlyHurt;
		public List<Enum_ItemEffect> listEffect = new List<Enum_ItemEffect>();
		public Enum_ItemSingleEffect itemSingleEffect;
	
		public Enum_ItemFlyAfterTrigger itemFlyAfterTrigger = Enum_ItemFlyAfterTrigger.Landscape;
		private Vector3 v3TriggerBaseSize;
		private Vector3 v3TriggerBaseCenter;
		private bool isScaled;
		private bool isSetStartPosition;
	
		public Animator animator;
		public Enum_TriggerAnimatorType triggerAnimatorType;
		public string strPlayerAnimationName = string.Empty;
		public string strAnimationSoundEffect = string.Empty;
		public List<UITweener> tweenGroup;
		public Enum_ItemTriggerCountType enumTriggerCountType = Enum_ItemTriggerCountType.None;
	
		void Start()
		{
			for (int i = 0; i < this.listEffect.Count; i++)
			{
				this.iEffect = this.iEffect | (int)listEffect[i];
			}
			// After folding, the list is dropped and only iEffect holds the effects.
			listEffect.Clear();
			listEffect = null;
		}
	
		/// <summary>
		/// Resets a pooled trigger. Outside editor mode a Fall trigger hides its item's model,
		/// tweens are stopped and rewound, and the animator returns to BaseAction.
		/// </summary>
		void OnSpawned()
		{
			isSetStartPosition = false;
			if (this.type == Enum_ItemTriggerType.Fall && !ConstValue.isEditorModel)
			{
				this.itemNode.ShowHideModel(false);
			}
			if (this.tweenGroup != null)
			{
				for (int i = 0; i < tweenGroup.Count; i++)
				{
					tweenGroup[i].enabled = false;
					tweenGroup[i].ResetToBeginning();
				}
			}
			ResetAnimator();
		}
	
	
		/// <summary>
		/// Eat, Hurt, InitGesture, InvalidGesture, HitEnemy, the small-player path of
		/// HurtOrHitEnemy and types with no case all fall through to OnItemCollider and HideSelf;
		/// every other case returns first.
		/// </summary>
		public void OnTriggerEnter(Collider colliderObj)
		{
			if (colliderObj.tag.Equals("Player"))
			{
				switch (this.type)
				{
					case Enum_ItemTriggerType.Move:
						bool bSuccess = this.itemNode.StartMove();
						// The sound plays only if StartMove reports success.
						if (bSuccess && !string.IsNullOrEmpty( this.itemNode.dataNew.strTriggerSound))
						{
							SoundManager.PlaySoundEffect_Evbelio( this.itemNode.dataNew.strTriggerSound, null, null, this.itemNode.dataNew.fPlaySoundDelay);
						}
						return;
	
					case Enum_ItemTriggerType.Fall:
						this.itemNode.StartFall_Money();
						return;
	
					case Enum_ItemTriggerType.StartTween:
						if (this.tweenGroup != null)
						{
							for (int i = 0; i < tweenGroup.Count; i++)
							{
								tweenGroup[i].enabled = true;
							}
						}
						if (!string.IsNullOrEmpty(strAnimationSoundEffect))
							SoundManager.PlaySoundEffect_Evbelio(strAnimationSoundEffect);
						else if (this.itemNode.strPrefabName.Equals("ZA_Water_PaiZi"))
							SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_BanZi);
						return;
	
					case Enum_ItemTriggerType.Eat:
						switch (itemSingleEffect)
						{
							case Enum_ItemSingleEffect.DoubleEnergy:
							case Enum_ItemSingleEffect.CiTie:
							case Enum_ItemSingleEffect.WuDi:
							case Enum_ItemSingleEffect.JinBiShuangBei:
							case Enum_ItemSingleEffect.KaiJu200:
							case Enum_ItemSingleEffect.Evbelio_Skill:
								SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_EatItem);
								break;
							case Enum_ItemSingleEffect.None:
								if (itemNode.type == Enum_ItemType.Activity_Word
									|| itemNode.type == Enum_ItemType.DaoJu
									|| itemNode.itemID == Enum_ItemID.DaJinBi
									|| itemNode.itemID == Enum_ItemID.ZhongJinBi)
								{
									SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_EatItem);
									PlayerManager.ins.playerManagerEx.ShowEffect("Eff_3D_EarnItem");
								}
								break;
						}
						break;
	
					case Enum_ItemTriggerType.Item_Jump:
						// An enlarged player collides with the item instead of jumping off it.
						if (PlayerManager.ins.playerBuff.bLarger)
						{
							PlayerManager.ins.AfterCollider(this.itemNode, this);
							SoundManager.PlayerSoundEffect(Enum_SoundEffect.Player_Collider);
						}
						else
						{
							PlayerManager.ins.StartItemJump(this.transform);
							SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_MoGuJump);
						}
						return;
	
					case Enum_ItemTriggerType.Item_HMove:
						PlayerManager.ins.StartItemHMove();
						this.itemNode.HideTriggers();
						return;
	
					case Enum_ItemTriggerType.Item_HMove_L1:
						PlayerManager.ins.StartItemHMove_L1();
						this.itemNode.HideTriggers();
						return;
	
					case Enum_ItemTriggerType.Item_HMove_R1:
						PlayerManager.ins.StartItemHMove_R1();
						this.itemNode.HideTriggers();
						return;
	
					case Enum_ItemTriggerType.PlayAnimation:
						PlayAnimator();
						return;
	
					case Enum_ItemTriggerType.Hurt:
						// After the first hit the item is locked, so later contacts do nothing.
						if (itemNode.isLockHurt)
							return;
						if (itemNode.type == Enum_ItemType.LuoXuan)
							SoundManager.PlayerSoundEffect(Enum_SoundEffect.Player_Collider);
						LockHurtAndHideMissionTarget();
						break;
					case Enum_ItemTriggerType.InitGesture:
						this.itemNode.gestureManager.InitItemGesture();
						break;
					case Enum_ItemTriggerType.InvalidGesture:
						this.itemNode.gestureManager.InvalidGesture();
						break;
					case Enum_ItemTriggerType.HitEnemy:
						SoundManager.PlaySoundEffect_Evbelio("Sound_Eff_monster_break");
						itemNode.ItemFly_Enemy();
						itemNode.isHaveCount = true;
						PlayerManager.ins.playerCount.KillEnemy(itemNode);
						break;
					case Enum_ItemTriggerType.HurtOrHitEnemy:
						if (itemNode.isLockHurt)
							return;
						// An enlarged player kills the enemy and returns, skipping OnItemCollider;
						// otherwise the hit is counted and falls through to the normal collision.
						if (PlayerManager.ins.playerBuff.bLarger)
						{
							SoundManager.PlaySoundEffect_Evbelio("Sound_Eff_monster_break");
							itemNode.ItemFly_Enemy();
							itemNode.isHaveCount = true;
							PlayerManager.ins.playerCount.KillEnemy(itemNode);
							LockHurtAndHideMissionTarget();
							return;
						}
						else
						{
							itemNode.isHaveCount = true;
							LockHurtAndHideMissionTarget();
						}
						break;
					case Enum_ItemTriggerType.Count:
						if (itemNode.isLockHurt)
							return;
						PlayerManager.ins.playerCount.ItemTrigger_AddTime((int)enumTriggerCountType);
						LockHurtAndHideMissionTarget();
						return;
					case Enum_ItemTriggerType.ItemFly_WhenLarge:
						if (PlayerManager.ins.playerBuff.bLarger)
						{
							LockHurtAndHideMissionTarget();
							itemNode.ItemFly_Run();
						}
						return;
				}
				PlayerManager.ins.OnItemCollider(this.itemNode, this);
				HideSelf();
			}
			else if (colliderObj.tag.Equals("HeroSkill"))
			{
				// Skill contacts pass to HeroSkill except on Move triggers and stair items.
				if (type != Enum_ItemTriggerType.Move)
				{
					if (!itemNode.isStairs)
					{
						HeroSkill heroSkill = colliderObj.transform.GetComponent<HeroSkill>();
						if (heroSkill)
						{
							heroSkill.OnItemCollider(this.itemNode, this);
						}
					}
				}
			}
			else if (colliderObj.tag.Equals("PlayerDead"))
			{
				// A dead player's contact is reported and hidden whatever the trigger type.
				PlayerManager.ins.OnItemCollider(this.itemNode, this);
				HideSelf();
			}
		}
	
		/// <summary>
		/// Hides the mission marker; stair items are never locked, so they keep reacting to Hurt
		/// contacts.
		/// </summary>
		void LockHurtAndHideMissionTarget()
		{
			itemNode.ShowHideMissionTarget(false);
			if (!itemNode.isStairs)
			{
				itemNode.isLockHurt = true;        //锁住进行Hurt碰撞
			}
		}
	
		/// <summary>
		/// Plays the clip picked by triggerAnimatorType, then the optional sound; with no animator
		/// it does nothing.
		/// </summary>
		private void PlayAnimator()
		{
			if (this.animator == null)
				return;
			switch (this.triggerAnimatorType)
			{
				case Enum_TriggerAnimatorType.QuanTaoShort:
					this.animator.Play("Out");
					break;
				case Enum_TriggerAnimatorType.QuanTaoLong:
					this.animator.Play("LongOut");
					SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_QuanTaoShenChu);
					break;
				case Enum_TriggerAnimatorType.QuanTaoGesture:
					this.animator.Play("GestureQuanTaoOut");
					break;
				case Enum_TriggerAnimatorType.UseAnimationName:
					if (!string.IsNullOrEmpty(this.strPlayerAnimationName))
						this.animator.Play(this.strPlayerAnimationName);
					break;
			}
			if (!string.IsNullOrEmpty(this.strAnimationSoundEffect))
				SoundManager.PlaySoundEffect_Evbelio(this.strAnimationSoundEffect);
		}
	
		void ResetAnimator()
		{
			if (this.animator == null)
				return;
			this.animator.Play("BaseAction");
		}
	
		/// <summary>
		/// Records the trigger in the node's listTriggerHide before deactivating it, and only when
		/// isHideAfterTrigger is set.
		/// </summary>
		void HideSelf()
		{
			if (isHideAfterTrigger)
			{
				itemNode.listTriggerHide.Add(this);
				gameObject.SetActive(false);
			}
	
		}
	
		public void ItemFly()
		{
			// A None setting disables the fly reaction.
			if (this.itemFlyAfterTrigger == Enum_ItemFlyAfterTrigger.None)
				return;
			itemNode.ItemFly_Run();
		}
	
		/// <summary>
		/// The first call caches the collider's base size and center, so later calls scale from the
		/// base instead of compounding. The center moves back by half the growth, keeping the +z
		/// face fixed. With base z size 2, center 0 and ratio 1.5, the size becomes 3 and the
		/// center -0.5.
		/// </summary>
		public void ScaleTrigger(int roleType, float heroSpeedRatio)
		{
			BoxCollider BC = collider as BoxCollider;
			if (!isScaled)
			{
				v3TriggerBaseCenter = BC.center;
				v3TriggerBaseSize = BC.size;
				isScaled = true;
			}
			if (!isSetStartPosition)
			{
				isSetStartPosition = true;
			}
			Vector3 v3NewSize = v3TriggerBaseSize;
			v3NewSize.z *= heroSpeedRatio;
	
			float fNowPosZ = v3NewSize.z - v3TriggerBaseSize.z;
	
			Vector3 v3NewCenter = v3TriggerBaseCenter;
			v3NewCenter.z -= fNowPosZ / 2.0f;
	
			BC.size = v3NewSize;
			BC.center = v3NewCenter;
		}
	
		/// <summary>
		/// Same as ScaleTrigger but sets the z size directly; length 4 on base 2 moves the center
		/// to -1.
		/// </summary>
		public void ScaleTriggerByValue(float length)
		{
			BoxCollider BC = collider as BoxCollider;
			if (!isScaled)
			{
				v3TriggerBaseCenter = BC.center;
				v3TriggerBaseSize = BC.size;
				isScaled = true;
			}
			if (!isSetStartPosition)
			{
				isSetStartPosition = true;
			}
			Vector3 v3NewSize = v3TriggerBaseSize;
			v3NewSize.z = length;
	
			float fNowPosZ = v3NewSize.z - v3TriggerBaseSize.z;
	
			Vector3 v3NewCenter = v3TriggerBaseCenter;
			v3NewCenter.z -= fNowPosZ / 2.0f;
	
			BC.size = v3NewSize;
			BC.center = v3NewCenter;
		}
	}
}
