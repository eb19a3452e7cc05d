// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// One skill of a boss, a component on the boss's "skill" child. BasicBoss picks a skill of the
/// asked kind and difficulty, casts it when it is not cooling down, and passes the animation events
/// (hurt point, attack end), interruptions and the screen-time pause on to the skill it cast.
/// The kinds (far/melee, may strike/normal) derive from it and override what they do.
/// </summary>
public class BossSkill : MonoBehaviour
{
	/// <summary>
	/// The difficulty this skill is cast at; BasicBoss.CastSkill chooses among the skills of its difficulty.
	/// </summary>
	public int nDifficulty;

	public virtual void Update()
	{
		// skeleton
	}

	/// <summary>
	/// True while the skill is cooling down and cannot be cast.
	/// </summary>
	public virtual bool IsInCoolDown()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// Casts the skill.
	/// </summary>
	public virtual void CastSkill()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The attack animation has ended.
	/// </summary>
	public virtual void AttackEnd()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The frame of the attack where the hurt takes effect.
	/// </summary>
	public virtual void HurtPoint()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The skill is interrupted.
	/// </summary>
	public virtual void InterruptSkill()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The screen time pauses.
	/// </summary>
	public virtual void PauseSkill()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The screen time resumes.
	/// </summary>
	public virtual void ResumeSkill()
	{
		throw new System.NotImplementedException("skeleton");
	}
}
