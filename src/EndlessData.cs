using System.Collections.Generic;
using dradevan.Item;

/// <summary>
/// What the current endless run has counted beside its score: QTE points, combos, enemies killed by
/// type and the time sections in which bosses fell. Reset when an endless run starts.
/// </summary>
public class EndlessData
{
	private int iScoreQTE = 0;

	public int iMaxCombat = 0;

	public Dictionary<Enum_EnemyType, int> lstNumKillEnemy = new Dictionary<Enum_EnemyType, int>();

	public List<Enum_BossTimeSection> lstSectionKillBoss = new List<Enum_BossTimeSection>();

	public int attrScoreQTE
	{
		get
		{
			return iScoreQTE;
		}
		set
		{
			iScoreQTE = value;
		}
	}

	public void Reset()
	{
		iScoreQTE = 0;
		iMaxCombat = 0;
		lstNumKillEnemy.Clear();
		lstSectionKillBoss.Clear();
	}
}
