// Stand-in for the 7-Zip LZMA SDK's SevenZip.Compression.LZMA.Decoder: a thin adapter over the LZMA decoder of
// the SharpCompress package, which does the decoding.
using System.IO;

namespace SevenZip.Compression.LZMA
{
	public class Decoder : ISetDecoderProperties
	{
		readonly SharpCompress.Compressors.LZMA.Decoder decoder = new SharpCompress.Compressors.LZMA.Decoder();

		/// <summary>Takes the 5 property bytes of an LZMA stream (lc/lp/pb and the dictionary size).</summary>
		public void SetDecoderProperties(byte[] properties)
		{
			decoder.SetDecoderProperties(properties);
		}

		/// <summary>Decodes from inStream (at its current position) outSize bytes into outStream; outSize -1 decodes
		/// to the end marker. progress may be null.</summary>
		public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
		{
			// An empty file's stream holds only the range coder's start; SharpCompress rejects it, the SDK writes nothing.
			if (outSize == 0) return;
			decoder.Code(inStream, outStream, inSize, outSize, progress == null ? null : new Progress(progress));
		}

		sealed class Progress : SharpCompress.Compressors.LZMA.ICodeProgress
		{
			readonly ICodeProgress target;

			public Progress(ICodeProgress target)
			{
				this.target = target;
			}

			public void SetProgress(long inSize, long outSize)
			{
				target.SetProgress(inSize, outSize);
			}
		}
	}
}
