// Stand-in for the 7-Zip LZMA SDK's SevenZip.CoderPropID: the names of coder settings that
// ISetCoderProperties (src/SevenZip/ICoder.cs) takes. Nothing in the game sets any.
namespace SevenZip
{
	public enum CoderPropID
	{
		DictionarySize,
		PosStateBits,
		LitContextBits,
		LitPosBits,
		NumFastBytes,
		MatchFinder,
		EndMarker,
	}
}
