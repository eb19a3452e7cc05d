// skeleton: members from the callers; behaviour to be written
using dradevan.Item;

/// <summary>
/// The hero's skills as they act on a run: what they set up when a game starts, and how much
/// longer they make a buff last.
/// </summary>
public static class SkillManager
{
	/// <summary>
	/// Applies the skills' special effects when a run starts.
	/// </summary>
	public static void SetSpecial_InitGame()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The time the skills add to the buff of that effect.
	/// </summary>
	public static float StrengthenBuff_BySkill(Enum_ItemSingleEffect effect)
	{
		throw new System.NotImplementedException("skeleton");
	}
}
