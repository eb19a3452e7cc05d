// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// The animator of a boss model (child "shudun"): the boss sets its animator state by number, asks
/// which state it is in, plays states by name on bossAnimator, and pauses and resumes it with the
/// screen time.
/// </summary>
public class BossAnimator : MonoBehaviour
{
	/// <summary>
	/// The Animator of the boss model.
	/// </summary>
	public Animator bossAnimator;

	/// <summary>
	/// Sets the animator state (the boss's animator state enum as a number).
	/// </summary>
	public void ChangeAnimatorState(int iState)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The animator state the boss is in.
	/// </summary>
	public int GetAnimatorID()
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void Pause()
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void Resume()
	{
		throw new System.NotImplementedException("skeleton");
	}
}
