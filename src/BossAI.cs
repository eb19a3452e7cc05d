// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// The brain of a boss, on the boss's "skill" child: while active it picks the boss's skills over
/// time with a shared cooldown, is idle between skills, and when the boss's time runs out gets ready
/// for the finishing move (ultimate). A hit that stuns the boss resets it in part.
/// </summary>
public class BossAI : MonoBehaviour
{
	/// <summary>
	/// True while no skill is running.
	/// </summary>
	[HideInInspector]
	public bool bIdle = true;

	private bool bActive = false;

	public bool IsActive()
	{
		return bActive;
	}

	public void SetActive(bool active)
	{
		bActive = active;
	}

	/// <summary>
	/// Resets the brain in part after the boss's stun ends.
	/// </summary>
	public void IncompleteReset()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// Starts the shared cooldown between skills again.
	/// </summary>
	public void ResetCommonCD()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The boss's time ran out: the next thing it does is its finishing move.
	/// </summary>
	public void ReadyForUltimate()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The finishing move is over.
	/// </summary>
	public void EndUltimate()
	{
		throw new System.NotImplementedException("skeleton");
	}
}
