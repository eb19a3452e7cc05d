using UnityEngine;

/// <summary>
/// One skill of a boss, a component on the boss's "skill" child. BasicBoss picks a skill of the
/// asked kind and difficulty, casts it when it is not cooling down, and passes the animation events
/// (hurt point, attack end), interruptions and the screen-time pause on to the skill it cast.
/// The kinds (far/melee, may strike/normal) derive from it and override what they do.
/// A cast starts the cooldown, brings the boss into place when the kind needs it, then plays the
/// attack: its hurt point and its end come fHurtPointTime and fAttackTime seconds into the attack,
/// where the attack clip has them.
/// </summary>
public class BossSkill : MonoBehaviour
{
	/// <summary>
	/// The difficulty this skill is cast at; BasicBoss.CastSkill chooses among the skills of its difficulty.
	/// </summary>
	public int nDifficulty;

	/// <summary>
	/// Seconds after a cast before the skill can be cast again.
	/// </summary>
	public float fCoolDown = 8f;

	/// <summary>
	/// The boss's animator state of the attack (ChangeAnimator_DoAttack).
	/// </summary>
	public int iAttackState = 1;

	/// <summary>
	/// Seconds into the attack of the frame that hurts, and of its end.
	/// </summary>
	public float fHurtPointTime = 0.5f;
	public float fAttackTime = 1.2f;

	/// <summary>
	/// The speed the boss moves at to come into place for the attack.
	/// </summary>
	public float fMoveSpeed = 10f;

	/// <summary>
	/// The boss this skill belongs to (the parent of the "skill" child).
	/// </summary>
	protected BasicBoss boss;

	private float fCoolDownLeft = 0;
	private bool bAttacking = false;
	private bool bHurtDone = false;
	private float fAttackTimePass = 0;
	private bool bPause = false;

	/// <summary>
	/// The boss is moving into place for the attack: to the hero's road, or to a distance.
	/// </summary>
	private bool bWalking = false;
	private bool bWalkToRoad = false;
	private Enum_BossDisState eWalkDis;

	void Awake()
	{
		boss = GetComponentInParent<BasicBoss>();
	}

	public virtual void Update()
	{
		if (bPause || GameMainBLL.isPauseAllExceptHero)
		{
			return;
		}
		if (fCoolDownLeft > 0)
		{
			fCoolDownLeft -= Time.deltaTime;
		}
		// The boss's place is watched rather than its arrival callbacks: a move that ends within
		// 0.001 of its aim never calls them.
		if (bWalking)
		{
			if (InPlace())
			{
				bWalking = false;
				BeginAttack();
			}
			return;
		}
		if (!bAttacking)
		{
			return;
		}
		fAttackTimePass += Time.deltaTime;
		if (!bHurtDone && fAttackTimePass >= fHurtPointTime)
		{
			bHurtDone = true;
			HurtPoint();
		}
		if (bAttacking && fAttackTimePass >= fAttackTime)
		{
			AttackEnd();
		}
	}

	/// <summary>
	/// True while the skill is cooling down and cannot be cast.
	/// </summary>
	public virtual bool IsInCoolDown()
	{
		return fCoolDownLeft > 0;
	}

	/// <summary>
	/// Casts the skill.
	/// </summary>
	public virtual void CastSkill()
	{
		dradevan.Tools.Print.coutForce("BossSkill: " + boss.name + " casts " + GetType().Name, dradevan.Tools.Enum_Cout_Type.Info, dradevan.Tools.Enum_Author.BJ);
		fCoolDownLeft = fCoolDown;
		BeginCast();
	}

	/// <summary>
	/// Brings the boss into place for the attack and attacks there; the plain skill attacks where
	/// the boss is.
	/// </summary>
	protected virtual void BeginCast()
	{
		BeginAttack();
	}

	/// <summary>
	/// The attack starts: its animation plays and its time runs.
	/// </summary>
	protected void BeginAttack()
	{
		bAttacking = true;
		bHurtDone = false;
		fAttackTimePass = 0;
		PlayAttack();
	}

	protected virtual void PlayAttack()
	{
		boss.ChangeAnimator_DoAttack(iAttackState);
	}

	/// <summary>
	/// Moves the boss to a distance from the hero, then attacks; at once when it is there.
	/// </summary>
	protected void AttackAtDistance(Enum_BossDisState eDisState)
	{
		bWalkToRoad = false;
		eWalkDis = eDisState;
		boss.VerticalMove(fMoveSpeed, eDisState);
		WalkOrAttack();
	}

	/// <summary>
	/// Moves the boss to the hero's road, then attacks; at once when it is there.
	/// </summary>
	protected void AttackInPlayerRoad()
	{
		bWalkToRoad = true;
		boss.Refresh_myAimRoad(Enum_BossHorizonState.followPlayer);
		if (!boss.InRoadState())
		{
			boss.HorizonMove_myAimRoad(fMoveSpeed);
		}
		WalkOrAttack();
	}

	private void WalkOrAttack()
	{
		bWalking = !InPlace();
		if (!bWalking)
		{
			BeginAttack();
		}
	}

	private bool InPlace()
	{
		if (bWalkToRoad)
		{
			return boss.InRoadState();
		}
		return boss.InDisState(eWalkDis);
	}

	/// <summary>
	/// The attack animation has ended: the boss stands idle and its brain waits the common cooldown
	/// before the next skill.
	/// </summary>
	public virtual void AttackEnd()
	{
		bAttacking = false;
		boss.ChangeAnimator(Enum_BossAnimatorState.idle);
		boss.myAI.bIdle = true;
		boss.myAI.ResetCommonCD();
	}

	/// <summary>
	/// The frame of the attack where the hurt takes effect; each kind hurts in its own reach.
	/// </summary>
	public virtual void HurtPoint()
	{
	}

	/// <summary>
	/// The skill is interrupted (the boss is hit): the attack stops without its hurt, and the brain
	/// waits the common cooldown, through the boss's stun, before the next skill.
	/// </summary>
	public virtual void InterruptSkill()
	{
		bWalking = false;
		bAttacking = false;
		bPause = false;
		boss.myAI.bIdle = true;
		boss.myAI.ResetCommonCD();
	}

	/// <summary>
	/// The screen time pauses.
	/// </summary>
	public virtual void PauseSkill()
	{
		bPause = true;
	}

	/// <summary>
	/// The screen time resumes.
	/// </summary>
	public virtual void ResumeSkill()
	{
		bPause = false;
	}
}
