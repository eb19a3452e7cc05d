// SwitchType.cs

namespace SevenZip.CommandLineParser 
{
	/// <summary>
	/// Simple has value 0, and the other switch forms follow in order up to PostChar at 4.
	/// </summary>
	public enum SwitchType
	{
		Simple,
		PostMinus,
		LimitedPostString,
		UnLimitedPostString,
		PostChar
	}
}
