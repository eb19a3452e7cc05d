/// <summary>
/// Encoding of the numbers a subclass keeps (and saves to PlayerPrefs): a value is stored as
/// Encode(value) and read back with Decode. The key comes from a fixed table by index; a new
/// install picks an index with CreateKey, and the subclass saves iKeyIndex so later runs call
/// GetKeyByIndex with it and decode the saved numbers with the same key.
/// </summary>
public class EncryptionData
{
	private static readonly int[] arrKey =
	{
		0x2C5A91E3, 0x1F0B7D46, 0x6E38A2C5, 0x53D1F08A,
		0x0A97C36D, 0x7B24E519, 0x4860BD2F, 0x35EF0C74,
		0x62A5198B, 0x19D84E37, 0x7CB3602E, 0x0E4F95D1,
		0x57162AC8, 0x2AE9D35B, 0x4D7C8E06, 0x3B05F4A9,
	};

	private static readonly System.Random random = new System.Random();

	public int iKeyIndex;

	private int iKey;

	/// <summary>
	/// Picks a random key of the table and keeps its index in iKeyIndex.
	/// </summary>
	public void CreateKey()
	{
		GetKeyByIndex(random.Next(arrKey.Length));
	}

	/// <summary>
	/// Takes the key at iIndex of the table (an index given by CreateKey on an earlier run).
	/// </summary>
	public void GetKeyByIndex(int iIndex)
	{
		iKeyIndex = iIndex;
		iKey = arrKey[iIndex];
	}

	/// <summary>
	/// Reversible for every int, negatives included: Decode(Encode(x)) == x.
	/// </summary>
	public int Encode(int value)
	{
		return unchecked((value ^ iKey) + iKey);
	}

	public int Decode(int value)
	{
		return unchecked((value - iKey) ^ iKey);
	}
}
