using System.Collections.Generic;
using UnityEngine;
using dradevan.Item;

/// <summary>
/// The hero's melee attacks in armour: enemies that reach the hero's attack trigger are added as
/// targets; an attack starts from the touch point saved when the attack state begins, and at the
/// hurt point of the animation it hits the targets that were in the hero's lane within reach ahead
/// of that point. An enemy met head-on while armoured or immune is struck down at once. One per hero
/// (made in PlayerManager, reset when the run restarts).
/// </summary>
public class AttackManager
{
	/// <summary>
	/// How far ahead of the attack's start point a swing reaches (the hero runs on while the swing
	/// comes down, so this covers the run up to the hurt point).
	/// </summary>
	const float fAttackReach = 12.0f;

	/// <summary>
	/// An enemy this far behind the hero's centre is still in reach (it is passing the hero).
	/// </summary>
	const float fAttackBehind = 1.0f;

	private List<ItemNode> listEnemy = null;

	// Where the hero stood, and the way it faced, when the current swing began.
	private bool bStartSaved = false;
	private Vector3 v3AttackStartPos;
	private Vector3 v3AttackForward;
	private Vector3 v3AttackRight;

	public void Start()
	{
		listEnemy = new List<ItemNode>();
		Reset();
	}

	public void Reset()
	{
		listEnemy.Clear();
		bStartSaved = false;
	}

	/// <summary>
	/// Saves where the attack starts; its targets are taken from there.
	/// </summary>
	public void SaveAttackStartPos()
	{
		Transform hero = PlayerManager.ins.transform;
		v3AttackStartPos = hero.position;
		v3AttackForward = hero.forward;
		v3AttackRight = hero.right;
		bStartSaved = true;
	}

	/// <summary>
	/// An enemy reached the attack trigger.
	/// </summary>
	public void AddEnemy(ItemNode item)
	{
		DropGoneEnemies();
		if (IsAlive(item) && !listEnemy.Contains(item))
		{
			listEnemy.Add(item);
		}
	}

	/// <summary>
	/// True when the hero can attack that enemy now: it is still in play, in the hero's lane, and
	/// within a swing's reach ahead of the hero.
	/// </summary>
	public bool CanAttack(ItemNode item)
	{
		if (!IsAlive(item))
		{
			return false;
		}
		Transform hero = PlayerManager.ins.transform;
		return IsInReach(item, hero.position, hero.forward, hero.right);
	}

	/// <summary>
	/// The hurt point of the attack animation: hits the targets in reach of the swing's start.
	/// </summary>
	public void ExecuteAttack()
	{
		if (!bStartSaved)
		{
			return;
		}
		DropGoneEnemies();
		// Striking takes a target out of the list, so the hits run over a copy.
		List<ItemNode> listHit = new List<ItemNode>();
		for (int i = 0; i < listEnemy.Count; i++)
		{
			if (IsInReach(listEnemy[i], v3AttackStartPos, v3AttackForward, v3AttackRight))
			{
				listHit.Add(listEnemy[i]);
			}
		}
		for (int i = 0; i < listHit.Count; i++)
		{
			ExecuteStrike(listHit[i]);
		}
	}

	/// <summary>
	/// Strikes the enemy down at once: it stops hurting, flies off the road (an active enemy flies
	/// out as a skill makes it), bursts into coins by its hurt level and counts as a kill once.
	/// </summary>
	public void ExecuteStrike(ItemNode item)
	{
		if (!IsAlive(item))
		{
			return;
		}
		listEnemy.Remove(item);
		item.HideTriggers();
		SoundManager.PlaySoundEffect_Evbelio("Sound_Eff_monster_break");

		EnemyAction enemyAction = item.scriptEnemyAction;
		if (enemyAction != null && enemyAction.bActive)
		{
			item.isLockHurt = true;
			enemyAction.FlyOut();
		}
		else
		{
			item.ItemFly_Enemy();
		}

		if (PlayerManager.lstBurstMoney != null && item.iHurtNum < PlayerManager.lstBurstMoney.Length)
		{
			item.BurstMoneyBySkill();
		}

		if (!item.isHaveCount)
		{
			item.isHaveCount = true;
			PlayerManager.ins.playerCount.KillEnemy(item);
		}
	}

	/// <summary>
	/// An enemy is in play while it is out of the pool, not on its way back and not struck yet.
	/// </summary>
	private static bool IsAlive(ItemNode item)
	{
		return item != null
			&& item.gameObject.activeInHierarchy
			&& item.enumDeleteState == Enum_DeleteState.None
			&& !item.isLockHurt;
	}

	/// <summary>
	/// In the lane of a hero standing at pos (within half a lane sideways) and at most
	/// fAttackReach ahead of it.
	/// </summary>
	private static bool IsInReach(ItemNode item, Vector3 pos, Vector3 forward, Vector3 right)
	{
		Vector3 v = item.transform.position - pos;
		float fAhead = Vector3.Dot(v, forward);
		float fSide = Vector3.Dot(v, right);
		float fHalfLane = PlayerManager.ins.GetRoadWidth() * 0.5f;
		return fAhead >= -fAttackBehind && fAhead <= fAttackReach && Mathf.Abs(fSide) <= fHalfLane;
	}

	private void DropGoneEnemies()
	{
		for (int i = listEnemy.Count - 1; i >= 0; i--)
		{
			if (!IsAlive(listEnemy[i]))
			{
				listEnemy.RemoveAt(i);
			}
		}
	}
}
