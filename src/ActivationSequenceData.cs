using dradevan.Tools;

/// <summary>
/// Checks an activation code (激活码). The game holds no code list and no way to make one, so no
/// code is ours: every check refuses, and nothing is written.
/// </summary>
public class ActivationSequenceData
{
	/// <summary>
	/// What IsOurActivation answers for a code that is not one of ours.
	/// </summary>
	public const int iNotOurs = -1;

	public ActivationSequenceData()
	{
	}

	/// <summary>
	/// Always iNotOurs.
	/// </summary>
	public int IsOurActivation(string strCode)
	{
		return iNotOurs;
	}

	/// <summary>
	/// Always Enum_ActivationSequenceType.None, with iIndex set to iNotOurs.
	/// </summary>
	public Enum_ActivationSequenceType IsOurActivation(string strCode, ref int iIndex)
	{
		iIndex = iNotOurs;
		return Enum_ActivationSequenceType.None;
	}

	/// <summary>
	/// The number of codes found equal to another one: there are none.
	/// </summary>
	public int TestEqual()
	{
		return 0;
	}

	/// <summary>
	/// There is no code list of this type to write, so no file is written.
	/// </summary>
	public void WriteToTXT_ByType(Enum_ActivationSequenceType type)
	{
		Print.coutForce("ActivationSequenceData:WriteToTXT_ByType() no codes of " + type + ", nothing written", Enum_Cout_Type.Warning, Enum_Author.BJ);
	}
}
