/*
 * Checks that a file packed with HotData.Compress and unpacked by DecompressFileLZMA gives back
 * the original bytes. The 2000 repeated text lines make a payload that compresses well.
 */
using System.IO;
using System.Linq;
using UnityPlayer;
using Xunit;

namespace Game.Tests
{
	public class ExtractTests : PlayerTest
	{
		[Fact]
		public void DecompressGivesBackTheBytesOfAPackedBundle()
		{
			Directory.CreateDirectory(dir);
			byte[] original = System.Text.Encoding.UTF8.GetBytes(string.Concat(Enumerable.Range(0, 2000).Select(i => "prefab Road_" + i + "\n")));
			string packed = Path.Combine(dir, "zip_Road.assetbundle"), unpacked = Path.Combine(dir, "Road.assetbundle");
			File.WriteAllBytes(packed, HotData.Compress(original));

			UpdateResourceBLL.DecompressFileLZMA(packed, unpacked);

			Assert.Equal(original, File.ReadAllBytes(unpacked));
		}
	}
}
