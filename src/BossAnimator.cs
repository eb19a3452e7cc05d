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
	/// The animator state last set (the boss's animator state enum as a number).
	/// </summary>
	private int iAnimatorID = 0;

	/// <summary>
	/// The animator speed before the pause, given back on resume.
	/// </summary>
	private float fSpeedBeforePause = 1f;

	private bool bPause = false;

	/// <summary>
	/// Sets the animator state (the boss's animator state enum as a number); the controller moves
	/// on its "iAnimatorState" parameter, as the hero's does.
	/// </summary>
	public void ChangeAnimatorState(int iState)
	{
		iAnimatorID = iState;
		bossAnimator.SetInteger("iAnimatorState", iState);
	}

	/// <summary>
	/// The animator state the boss is in.
	/// </summary>
	public int GetAnimatorID()
	{
		return iAnimatorID;
	}

	/// <summary>
	/// Stops the animation where it is. BasicBoss.Pause may come again before a resume; only the
	/// first one keeps the speed to give back.
	/// </summary>
	public void Pause()
	{
		if (bPause)
		{
			return;
		}
		bPause = true;
		fSpeedBeforePause = bossAnimator.speed;
		bossAnimator.speed = 0;
	}

	public void Resume()
	{
		if (!bPause)
		{
			return;
		}
		bPause = false;
		bossAnimator.speed = fSpeedBeforePause;
	}
}
