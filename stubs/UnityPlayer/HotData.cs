// The start's packer (stands in for the game's build step that packed its hot-update data): every
// *.assetbundle is LZMA-packed behind its 13-byte header (5 property bytes, then the unpacked length as
// a little-endian Int64), other files are copied, and files.txt lists "version|" then "name|md5|size".
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using SharpCompress.Compressors.LZMA;

namespace UnityPlayer
{
	public static class HotData
	{
		/// <summary>The resource version the shipped package carries (the game's AppTools.iResourceVersion).</summary>
		public const int ShippedVersion = 2;

		/// <summary>Packs a source folder into a target folder with its files.txt.</summary>
		public static void Pack(string source, string target, int version)
		{
			Directory.CreateDirectory(target);
			var list = new StringBuilder();
			list.Append(version).Append('|').Append('\n');
			if (Directory.Exists(source))
			{
				foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
				{
					string rel = Path.GetRelativePath(source, file).Replace('\\', '/');
					if (rel == "files.txt") continue;
					byte[] data = File.ReadAllBytes(file);
					if (rel.Contains(".assetbundle")) data = Compress(data);
					string dest = Path.Combine(target, rel);
					Directory.CreateDirectory(Path.GetDirectoryName(dest));
					File.WriteAllBytes(dest, data);
					list.Append(rel).Append('|').Append(Md5(data)).Append('|').Append(data.Length).Append('\n');
				}
			}
			File.WriteAllText(Path.Combine(target, "files.txt"), list.ToString().TrimEnd('\n'), new UTF8Encoding(false));
		}

		static string Md5(byte[] data)
		{
			using (MD5 md5 = MD5.Create())
			{
				return string.Concat(md5.ComputeHash(data).Select(b => b.ToString("x2")));
			}
		}

		/// <summary>LZMA with the 13-byte header the game's extract step reads.</summary>
		public static byte[] Compress(byte[] data)
		{
			var packed = new MemoryStream();
			byte[] props;
			using (var body = new MemoryStream())
			{
				using (var lzma = new LzmaStream(new LzmaEncoderProperties(false, 1 << 20), false, body))
				{
					lzma.Write(data, 0, data.Length);
					props = lzma.Properties;
				}
				packed.Write(props, 0, props.Length);
				packed.Write(BitConverter.GetBytes((long)data.Length), 0, 8);
				byte[] b = body.ToArray();
				packed.Write(b, 0, b.Length);
			}
			return packed.ToArray();
		}
	}
}
