/// <summary>
/// An int kept in memory in encoded form, so a memory scanner never finds the plain number. Each
/// holder picks its own random key; attrValue encodes on write and decodes on read.
/// </summary>
public class Encryption_int
{
	public delegate void delegate_ValueChange();

	/// <summary>
	/// Called after every write of attrValue, also when the same number is written again, so a
	/// reset to 0 still redraws.
	/// </summary>
	public delegate_ValueChange OnValueChange;

	private static readonly System.Random random = new System.Random();

	private readonly int iKey;

	private int iValue;

	public Encryption_int()
	{
		iKey = random.Next(int.MinValue, int.MaxValue);
		iValue = Encode(0);
	}

	public int attrValue
	{
		get { return Decode(iValue); }
		set
		{
			iValue = Encode(value);
			if (OnValueChange != null)
			{
				OnValueChange();
			}
		}
	}

	private int Encode(int value)
	{
		return unchecked((value ^ iKey) + iKey);
	}

	private int Decode(int value)
	{
		return unchecked((value - iKey) ^ iKey);
	}
}
