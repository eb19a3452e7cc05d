using UnityEngine;
using dradevan.Item;

/// <summary>
/// What an enemy item does: it appears (jumps out) when the hero reaches its trigger, flies out when
/// a hero skill destroys it, and is reset when the item is used again. CreateMoney bursts coins out of
/// a place (an enemy, an obstacle hit by a skill).
/// </summary>
public class EnemyAction : MonoBehaviour
{
	/// <summary>
	/// The item of the coins an enemy bursts into (an item with Money_EnemyBurst).
	/// </summary>
	private const string strMoneyItemName = "Money_EnemyBurst";

	/// <summary>
	/// True while the enemy is in play and can be hit.
	/// </summary>
	[HideInInspector]
	public bool bActive = false;

	/// <summary>
	/// Bursts iNum coins out of trans, flying or lying down. Flying coins are thrown up and around
	/// and fall; lying coins are laid on the ground around the place. Money_EnemyBurst then draws
	/// them to the hero when the hero comes near.
	/// </summary>
	public static void CreateMoney(int iNum, Enum_BurstMoneyType type, Transform trans)
	{
		for (int i = 0; i < iNum; i++)
		{
			ItemNode coin = ItemManager.CreateSingleItem(strMoneyItemName);
			Vector2 v2Around = Random.insideUnitCircle;
			Vector3 v3Around = trans.right * v2Around.x + trans.forward * v2Around.y;
			switch (type)
			{
				case Enum_BurstMoneyType.fly:
					coin.transform.position = trans.position + Vector3.up * 1f;
					// As Money_EnemyBurst, a coin without a body does not fall: it waits where it is.
					if (coin.rigidbody != null)
					{
						coin.rigidbody.velocity = v3Around * 4f + Vector3.up * Random.Range(6f, 9f);
					}
					break;
				case Enum_BurstMoneyType.lieDown:
					coin.transform.position = trans.position + v3Around * 1.5f;
					break;
			}
			coin.scriptBurstItem.enabled = true;
		}
	}

	/// <summary>
	/// The enemy jumps out of hiding into play.
	/// </summary>
	public void OnAppear()
	{
		ItemNode node = GetComponent<ItemNode>();
		bActive = true;
		node.ShowHideModel(true);
		if (node.animator != null && !string.IsNullOrEmpty(node.strAnimationState))
		{
			node.animator.Play(node.strAnimationState);
		}
	}

	/// <summary>
	/// A hero skill destroyed the enemy: it counts as killed, bursts its coins and flies out.
	/// </summary>
	public void FlyOut()
	{
		ItemNode node = GetComponent<ItemNode>();
		bActive = false;
		node.HideTriggers();
		SoundManager.PlaySoundEffect_Evbelio("Sound_Eff_monster_break", null, null, 0f);
		PlayerManager.ins.playerCount.KillEnemy(node, true);
		node.BurstMoneyBySkill();
		node.ItemFly_Enemy();
	}

	/// <summary>
	/// The item is used again: an enemy that jumps out (it has a jump trigger) hides until the hero
	/// reaches that trigger; any other enemy is in play from the start.
	/// </summary>
	public void Reset()
	{
		ItemNode node = GetComponent<ItemNode>();
		bActive = node.objEnemyJumpTrigger == null;
		node.ShowHideModel(bActive);
		if (node.animator != null)
		{
			node.animator.Play(node.strAnimationBaseState);
		}
	}
}
