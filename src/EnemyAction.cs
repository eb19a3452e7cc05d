// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// What an enemy item does: it appears (jumps out) when the hero reaches its trigger, flies out when
/// a hero skill destroys it, and is reset when the item is used again. CreateMoney bursts coins out of
/// a place (an enemy, an obstacle hit by a skill).
/// </summary>
public class EnemyAction : MonoBehaviour
{
	/// <summary>
	/// True while the enemy is in play and can be hit.
	/// </summary>
	[HideInInspector]
	public bool bActive = false;

	/// <summary>
	/// Bursts iNum coins out of trans, flying or lying down.
	/// </summary>
	public static void CreateMoney(int iNum, Enum_BurstMoneyType type, Transform trans)
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void OnAppear()
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void FlyOut()
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void Reset()
	{
		throw new System.NotImplementedException("skeleton");
	}
}
