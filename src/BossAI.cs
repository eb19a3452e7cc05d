using UnityEngine;

/// <summary>
/// The brain of a boss, on the boss's "skill" child: while active it picks the boss's skills over
/// time with a shared cooldown, is idle between skills, and when the boss's time runs out gets ready
/// for the finishing move (ultimate). A hit that stuns the boss resets it in part.
/// When the common cooldown is over and no skill runs, it asks the boss to cast a skill of a kind
/// drawn at random (the other kinds in turn when that one has nothing ready) at its difficulty.
/// </summary>
public class BossAI : MonoBehaviour
{
	/// <summary>
	/// True while no skill is running.
	/// </summary>
	[HideInInspector]
	public bool bIdle = true;

	/// <summary>
	/// Seconds between the end of one skill and the next.
	/// </summary>
	public float fCommonCD = 3f;

	/// <summary>
	/// The difficulty of the skills it casts (BossSkill.nDifficulty).
	/// </summary>
	public int nDifficulty = 0;

	private bool bActive = false;
	private float fCommonCDLeft = 0;

	/// <summary>
	/// The time ran out: the finishing move comes as soon as no skill runs.
	/// </summary>
	private bool bReadyForUltimate = false;

	/// <summary>
	/// The finishing move is on; no skill is cast until it is over.
	/// </summary>
	private bool bUltimate = false;

	private BasicBoss boss;

	void Awake()
	{
		boss = GetComponentInParent<BasicBoss>();
	}

	public bool IsActive()
	{
		return bActive;
	}

	/// <summary>
	/// Switches the brain on (the fight starts: first skill after the common cooldown) or off.
	/// </summary>
	public void SetActive(bool active)
	{
		bActive = active;
		if (active)
		{
			bIdle = true;
			bReadyForUltimate = false;
			bUltimate = false;
			ResetCommonCD();
		}
	}

	void Update()
	{
		if (!bActive || !bIdle || bUltimate)
		{
			return;
		}
		if (GameMainBLL.isPauseAllExceptHero || Time.timeScale == 0)
		{
			return;
		}
		// As the boss's timer, the brain waits while the hero does not run (shows, pauses, death).
		if (PlayerManager.ins.dead || PlayerManager.ins.fRunSpeed_Cur <= 0.00001f)
		{
			return;
		}
		if (bReadyForUltimate)
		{
			bReadyForUltimate = false;
			bUltimate = true;
			boss.ReadyForUltimate();
			return;
		}
		fCommonCDLeft -= Time.deltaTime;
		if (fCommonCDLeft > 0)
		{
			return;
		}
		CastNextSkill();
	}

	private void CastNextSkill()
	{
		int iTypeCount = (int)Enum_BossSkillType.typeSize;
		int iFirst = Random.Range(0, iTypeCount);
		for (int i = 0; i < iTypeCount; i++)
		{
			Enum_BossSkillType eType = (Enum_BossSkillType)((iFirst + i) % iTypeCount);
			if (boss.CastSkill(eType, nDifficulty))
			{
				// The skill makes the brain idle again at its end or interruption.
				bIdle = false;
				return;
			}
		}
		// Nothing was ready: try again after another common cooldown.
		ResetCommonCD();
	}

	/// <summary>
	/// Resets the brain in part after the boss's stun ends: idle, and the next skill a common
	/// cooldown later; active state and a pending finishing move stay.
	/// </summary>
	public void IncompleteReset()
	{
		bIdle = true;
		ResetCommonCD();
	}

	/// <summary>
	/// Starts the shared cooldown between skills again.
	/// </summary>
	public void ResetCommonCD()
	{
		fCommonCDLeft = fCommonCD;
	}

	/// <summary>
	/// The boss's time ran out: the next thing it does is its finishing move.
	/// </summary>
	public void ReadyForUltimate()
	{
		bReadyForUltimate = true;
	}

	/// <summary>
	/// The finishing move is over; after a revive the fight goes on from a common cooldown.
	/// </summary>
	public void EndUltimate()
	{
		bUltimate = false;
		ResetCommonCD();
	}
}
