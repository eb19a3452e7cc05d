/// <summary>
/// A float kept in memory in encoded form: its bits are mixed with a random key of its own, so a
/// memory scanner never finds the plain number.
/// </summary>
public class Encryption_float
{
	private static readonly System.Random random = new System.Random();

	private readonly int iKey;

	private int iValue;

	public Encryption_float() : this(0f)
	{
	}

	public Encryption_float(float value)
	{
		iKey = random.Next(int.MinValue, int.MaxValue);
		attrValue = value;
	}

	public float attrValue
	{
		get { return System.BitConverter.Int32BitsToSingle(unchecked((iValue - iKey) ^ iKey)); }
		set { iValue = unchecked((System.BitConverter.SingleToInt32Bits(value) ^ iKey) + iKey); }
	}

	/// <summary>
	/// The value without its fraction (cut toward zero), for display as a whole number.
	/// </summary>
	public int attrIntValue
	{
		get { return (int)attrValue; }
	}
}
