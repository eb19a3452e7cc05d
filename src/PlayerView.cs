using System.Collections.Generic;
using UnityEngine;
using dradevan.Item;
using dradevan.Tools;

/// <summary>
/// The "PlayerView" child of the hero: the space in front of the hero and what happens to the items
/// in it. The object carries a trigger collider reaching ahead over the three roads; the items whose
/// triggers enter it are kept in a buffer (an item leaves it through OnDeleItemInViewBuffer when it
/// goes back to the pool). After a death, on revive (clearing the obstacles, and the enemies too if
/// asked) and when everything is blown away it acts on those items; its reach stays the road's when
/// the hero becomes large, and it changes for a boss fight and for the HuanJing (dream) stage.
/// Only the view of the running hero (PlayerManager.ins) collects items; the relay runner and the
/// menu heroes carry one too and leave the items alone.
/// </summary>
public class PlayerView : MonoBehaviour
{
	/// <summary>
	/// The items in view, in the order they came in.
	/// </summary>
	private List<ItemNode> listItemInView = new List<ItemNode>();

	/// <summary>
	/// An endless boss fight runs: the enemies ahead are the boss's and the view leaves them alone.
	/// </summary>
	private bool bBossFighting = false;

	private Vector3 v3BaseLocalScale = Vector3.one;

	void Awake()
	{
		v3BaseLocalScale = transform.localScale;
	}

	public void OnTriggerEnter(Collider colliderObj)
	{
		if (!IsRunningHeroView())
		{
			return;
		}
		ItemTrigger trigger = colliderObj.GetComponent<ItemTrigger>();
		if (trigger == null || trigger.itemNode == null)
		{
			return;
		}
		ItemNode item = trigger.itemNode;
		// One item has several triggers; it is buffered once.
		if (listItemInView.Contains(item))
		{
			return;
		}
		listItemInView.Add(item);
		item.OnDeleItemInViewBuffer = RemoveItemInView;
	}

	/// <summary>
	/// Acts on the items in view after the hero died, or when the relay starts (flag true). The
	/// obstacles and enemies ahead lose their triggers, so nothing in view hurts the hero any more
	/// (the same keeps the hero safe during a dialog, KeepRoleSafe); with the wave (true) they are
	/// also blown out of the road.
	/// </summary>
	public void ActionAfterDead(bool flag)
	{
		foreach (ItemNode item in ThingsInTheWay())
		{
			item.HideTriggers();
			if (flag)
			{
				FlyAway(item, IsEnemy(item), Enum_ItemFlyType.FlyOutOfView);
			}
		}
	}

	/// <summary>
	/// The obstacles and enemies in view, but the enemies of a boss fight.
	/// </summary>
	List<ItemNode> ThingsInTheWay()
	{
		List<ItemNode> list = new List<ItemNode>();
		foreach (ItemNode item in GetItemsAhead())
		{
			bool isEnemy = IsEnemy(item);
			if ((isEnemy || IsObstacle(item)) && !(isEnemy && bBossFighting))
			{
				list.Add(item);
			}
		}
		return list;
	}

	/// <summary>
	/// The hero revives (or wins): the obstacles in view are taken off the road, and the enemies
	/// too when clearEnemy (never the boss's during a boss fight).
	/// </summary>
	public void Revive(bool clearEnemy)
	{
		List<ItemNode> list = GetItemsAhead();
		int iCleared = 0;
		for (int i = 0; i < list.Count; i++)
		{
			ItemNode item = list[i];
			if (IsEnemy(item))
			{
				if (!clearEnemy || bBossFighting)
				{
					continue;
				}
			}
			else if (!IsObstacle(item))
			{
				continue;
			}
			// AddToBuffer takes the item out of this view through its delete callback.
			item.AddToBuffer();
			iCleared++;
		}
		Print.coutForce("PlayerView.Revive: " + iCleared + " items cleared in view, enemies " + clearEnemy);
	}

	/// <summary>
	/// Keeps the view the size of the road ahead while the hero grows or shrinks (scale 1 to 2,
	/// every frame of that): the hero's scale reaches this child, so it is taken back out.
	/// </summary>
	public void SetScaleWhenLarge(float scale)
	{
		if (scale <= 0f)
		{
			return;
		}
		transform.localScale = v3BaseLocalScale / scale;
	}

	/// <summary>
	/// Makes everything in view that stands in the hero's way fly away: out of the road (true) or
	/// upwards (false, the lucky guard effect).
	/// </summary>
	public void Action_EverythingFly(bool flag)
	{
		Enum_ItemFlyType flyType = flag ? Enum_ItemFlyType.FlyOutOfView : Enum_ItemFlyType.FlyToSky;
		foreach (ItemNode item in ThingsInTheWay())
		{
			item.HideTriggers();
			FlyAway(item, IsEnemy(item), flyType);
		}
	}

	/// <summary>
	/// An endless boss fight begins: the boss and its enemies ahead stay out of the view's actions.
	/// </summary>
	public void EnterBossFighting()
	{
		bBossFighting = true;
	}

	public void QuitBossFighting()
	{
		bBossFighting = false;
	}

	/// <summary>
	/// The hero goes into the dream stage: the items of the road left behind are no longer in view.
	/// </summary>
	public void EnterHuanjing()
	{
		ClearView();
	}

	/// <summary>
	/// The hero comes back from the dream stage: its items are no longer in view.
	/// </summary>
	public void QuitHuanjing()
	{
		ClearView();
	}

	private bool IsRunningHeroView()
	{
		return PlayerManager.ins != null && PlayerManager.ins.playerView == this;
	}

	private void RemoveItemInView(ItemNode item)
	{
		listItemInView.Remove(item);
	}

	private void ClearView()
	{
		for (int i = 0; i < listItemInView.Count; i++)
		{
			if (listItemInView[i] != null && listItemInView[i].OnDeleItemInViewBuffer == RemoveItemInView)
			{
				listItemInView[i].OnDeleItemInViewBuffer = null;
			}
		}
		listItemInView.Clear();
	}

	/// <summary>
	/// The live items in view that are not yet behind the hero, as a copy (acting on an item can
	/// take it out of the buffer). Items behind the hero or gone are dropped from the buffer.
	/// </summary>
	private List<ItemNode> GetItemsAhead()
	{
		List<ItemNode> list = new List<ItemNode>();
		Transform hero = transform.parent != null ? transform.parent : transform;
		for (int i = listItemInView.Count - 1; i >= 0; i--)
		{
			ItemNode item = listItemInView[i];
			if (item == null || !item.gameObject.activeInHierarchy || item.enumDeleteState != Enum_DeleteState.None)
			{
				listItemInView.RemoveAt(i);
				continue;
			}
			// An item a little behind the hero's centre can still touch it.
			if (Vector3.Dot(item.transform.position - hero.position, hero.forward) < -1.0f)
			{
				if (item.OnDeleItemInViewBuffer == RemoveItemInView)
				{
					item.OnDeleItemInViewBuffer = null;
				}
				listItemInView.RemoveAt(i);
				continue;
			}
			list.Insert(0, item);
		}
		return list;
	}

	/// <summary>
	/// Enemies: enemy items and the obstacles that count as an enemy kill. A boss is never one.
	/// </summary>
	private static bool IsEnemy(ItemNode item)
	{
		if (item.GetComponent<BasicBoss>() != null)
		{
			return false;
		}
		return item.type == Enum_ItemType.Enemy || item.enemyType != Enum_EnemyType.None;
	}

	/// <summary>
	/// Obstacles: what hurts the hero on the road. Coins, items and event colliders are not.
	/// </summary>
	private static bool IsObstacle(ItemNode item)
	{
		switch (item.type)
		{
			case Enum_ItemType.ZhangAi:
			case Enum_ItemType.Other:
			case Enum_ItemType.ZhangAi_Gesture:
			case Enum_ItemType.LuoXuan:
				return true;
			default:
				return false;
		}
	}

	private static void FlyAway(ItemNode item, bool isEnemy, Enum_ItemFlyType flyType)
	{
		if (isEnemy && flyType == Enum_ItemFlyType.FlyOutOfView)
		{
			item.ItemFly_Enemy();
			return;
		}
		item.isLockHurt = true;
		item.isStartMove = false;
		ItemFly itemFly = item.GetComponent<ItemFly>();
		if (itemFly == null)
		{
			itemFly = item.gameObject.AddComponent<ItemFly>();
		}
		if (!itemFly.isMove)
		{
			itemFly.Set(flyType, item);
		}
	}
}
