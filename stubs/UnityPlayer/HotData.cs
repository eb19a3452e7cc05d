// The start's packer (stands in for the game's build step that packed its hot-update data): every
// *.assetbundle is LZMA-packed behind its 13-byte header (5 property bytes, then the unpacked length as
// a little-endian Int64), other files are copied, and files.txt lists "version|" then "name|md5|size".
// The engine reads bundles from memory, so a bundle carries its byte assets: at pack time a bundle source
// line `bytes NAME FILE` takes the file's bytes in, and `stage NAME FILE` takes in the stage stream that
// StageSource compiles from a plain text stage (both as base64 `bytes NAME` assets; FILE is relative to the
// bundle source). Files a bundle takes in are sources, not shipped on their own.
using System;
using System.Collections.Generic;
using System.Globalization;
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
				string[] files = Directory.GetFiles(source, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal).ToArray();
				var takenIn = new HashSet<string>();
				var bundles = new Dictionary<string, byte[]>();
				foreach (string file in files.Where(f => f.Contains(".assetbundle")))
				{
					bundles[file] = TakeIn(file, takenIn);
				}
				foreach (string file in files)
				{
					string rel = Path.GetRelativePath(source, file).Replace('\\', '/');
					if (rel == "files.txt" || takenIn.Contains(Path.GetFullPath(file))) continue;
					byte[] data = bundles.ContainsKey(file) ? Compress(bundles[file]) : File.ReadAllBytes(file);
					string dest = Path.Combine(target, rel);
					Directory.CreateDirectory(Path.GetDirectoryName(dest));
					File.WriteAllBytes(dest, data);
					list.Append(rel).Append('|').Append(Md5(data)).Append('|').Append(data.Length).Append('\n');
				}
			}
			File.WriteAllText(Path.Combine(target, "files.txt"), list.ToString().TrimEnd('\n'), new UTF8Encoding(false));
		}

		/// <summary>A bundle source with its `bytes NAME FILE` and `stage NAME FILE` lines replaced by the bytes
		/// they name, inline as base64; the files taken in are added to takenIn.</summary>
		static byte[] TakeIn(string bundle, HashSet<string> takenIn)
		{
			string[] lines = File.ReadAllText(bundle, Encoding.UTF8).Replace("\r\n", "\n").Split('\n');
			var text = new StringBuilder();
			bool changed = false;
			foreach (string line in lines)
			{
				string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (w.Length == 3 && !char.IsWhiteSpace(line[0]) && (w[0] == "bytes" || w[0] == "stage"))
				{
					string file = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(bundle), w[2]));
					byte[] data = w[0] == "stage" ? StageSource.Compile(file) : File.ReadAllBytes(file);
					takenIn.Add(file);
					changed = true;
					text.Append("bytes ").Append(w[1]).Append('\n');
					string b64 = Convert.ToBase64String(data);
					for (int i = 0; i < b64.Length; i += 76)
					{
						text.Append("  ").Append(b64, i, Math.Min(76, b64.Length - i)).Append('\n');
					}
				}
				else
				{
					text.Append(line).Append('\n');
				}
			}
			return changed ? Encoding.UTF8.GetBytes(text.ToString()) : File.ReadAllBytes(bundle);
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

	/// <summary>
	/// Compiles a plain text stage into the stage stream the game reads (ParentBLL.LoadStageFromStream, then
	/// RoadManager.ParseFromStream for the road and ItemGroup.ParseStream for each item group). One record a
	/// line, '#' starts a comment, names of enums are the game's own:
	///   version V                the stream version (a float written as a string); the fields a version has
	///                            are written as the game's reader reads them
	///   distance N               the stage length (int16, version 1.04 on)
	///   sky NAME                 Enum_Sky (string)
	///   render NAME              Enum_RenderSetting (string, after 1.02)
	///   sound NAME               Enum_SoundBack (string, 1.05 on)
	///   startroad NAME           Enum_StartRoadType (byte, 1.06 on): the opening camera path road, None for none
	///   mode NAME [D…]           Enum_StageMode (sbyte, 1.1 on); answer and gesture modes list their QTE distances
	///   win NAME [P1 [P2]]       Enum_WinType and its two parameters (strings)
	///   joint NAME               Enum_StageJointModel (string)
	/// then the road, in the order of its lines:
	///   straight INDEX [start] [loop] : P…   a straight group: its index, flags, and the prefab index of each
	///                            piece in road order (indices into the RoadManager's arrRoadPrefabName)
	/// and for a Fixed stage the item groups, each followed by its items (indented):
	///   items STRAIGHT NAME      an item group on that straight, named (its key in the game's group table)
	///     item ID PREFAB X Y Z [effect TYPE INDEX SX SY SZ] [gesture RANK:TYPE:COLOUR …]
	///                            an item at a place in the straight's space (the road runs along +z); it runs
	///                            no events. With effect, a Collider item's trigger effect
	///                            (Enum_ItemTriggerEffectType) and its index, its trigger box of that size
	///                            standing on the item's place; with gesture, a gesture obstacle's panels
	///                            (ItemGestureManager's data, 1.14 on)
	///       [move S D T]         it moves towards the hero at speed S for distance D once the hero is T from it
	///     item ID Item_Group X Y Z arc TYPE NUM LENGTH HEIGHT SHAPE C2 C3 HMOVE
	///                            a coin arc (1.12 on): its row as the editor's ME_MoneyList writes it
	///                            (SerializeStream): ME_MoneyList.Type, the count, the length along the road and
	///                            the height, ME_MoneyList.Enum_ListType, the Bezier control points, the shift
	///                            to the right over its length
	///     child GROUP X Y Z      one more of the item before it, of group GROUP
	/// </summary>
	public static class StageSource
	{
		class Group
		{
			public string line;
			public List<string[]> items = new List<string[]>();
		}

		public static byte[] Compile(string path)
		{
			var header = new Dictionary<string, string[]>();
			var straights = new List<string[]>();
			var groups = new List<Group>();
			foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
			{
				string line = raw.Split('#')[0];
				string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (w.Length == 0) continue;
				switch (w[0])
				{
					case "straight": straights.Add(w); break;
					case "items": groups.Add(new Group { line = line }); break;
					case "item":
					case "child": groups[groups.Count - 1].items.Add(w); break;
					default: header[w[0]] = w; break;
				}
			}
			var ms = new MemoryStream();
			var bw = new BinaryWriter(ms, new UTF8Encoding(false));
			string version = header["version"][1];
			float v = float.Parse(version, CultureInfo.InvariantCulture);
			bw.Write(version);
			if (v >= 1.04f) bw.Write(short.Parse(header["distance"][1], CultureInfo.InvariantCulture));
			bw.Write(header["sky"][1]);
			if (v > 1.02f) bw.Write(header["render"][1]);
			if (v >= 1.05f) bw.Write(header["sound"][1]);
			if (v >= 1.06f) bw.Write((byte)(int)Enum.Parse(typeof(dradevan.Road.Enum_StartRoadType), header["startroad"][1]));
			if (v >= 1.1f)
			{
				string[] mode = header["mode"];
				Enum_StageMode stageMode = (Enum_StageMode)Enum.Parse(typeof(Enum_StageMode), mode[1]);
				bw.Write((sbyte)stageMode);
				if (stageMode == Enum_StageMode.答题模式 || stageMode == Enum_StageMode.手势模式 && v >= 1.11f)
				{
					bw.Write((sbyte)(mode.Length - 2));
					foreach (string d in mode.Skip(2)) bw.Write(short.Parse(d, CultureInfo.InvariantCulture));
				}
			}
			string[] win = header["win"];
			bw.Write(win[1]);
			bw.Write(header["joint"][1]);
			bw.Write(win.Length > 2 ? win[2] : "");
			bw.Write(win.Length > 3 ? win[3] : "");

			bw.Write((short)straights.Count);
			foreach (string[] w in straights)
			{
				int colon = Array.IndexOf(w, ":");
				bw.Write(short.Parse(w[1], CultureInfo.InvariantCulture));
				bw.Write(w.Take(colon).Contains("start"));
				bw.Write(w.Take(colon).Contains("loop"));
				string[] pieces = w.Skip(colon + 1).ToArray();
				bw.Write((short)pieces.Length);
				for (int i = 0; i < pieces.Length; i++)
				{
					bw.Write(short.Parse(pieces[i], CultureInfo.InvariantCulture));
					bw.Write((short)i);
				}
			}
			if (header["joint"][1] != Enum_StageJointModel.Fixed.ToString()) return ms.ToArray();

			bw.Write((short)groups.Count);
			foreach (Group g in groups)
			{
				string[] w = g.line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				var data = new MemoryStream();
				var d = new BinaryWriter(data, new UTF8Encoding(false));
				d.Write((short)0);
				d.Write((short)g.items.Count);
				foreach (string[] item in g.items) WriteItem(d, item, v);
				bw.Write(short.Parse(w[1], CultureInfo.InvariantCulture));
				bw.Write(w[2]);
				bw.Write((int)data.Length);
				bw.Write(data.ToArray());
			}
			return ms.ToArray();
		}

		/// <summary>One ItemSingleNodeData record: an item that runs no events, with or without a move, a trigger
		/// effect, gesture panels or a coin arc's row, or a child of the item before it.</summary>
		static void WriteItem(BinaryWriter d, string[] w, float v)
		{
			bool child = w[0] == "child";
			d.Write(child);
			if (child)
			{
				if (v >= 1.05f) d.Write(false);
				d.Write(short.Parse(w[1], CultureInfo.InvariantCulture));
			}
			else
			{
				int move = Array.IndexOf(w, "move");
				if (v >= 1.13f) d.Write(short.Parse(w[1], CultureInfo.InvariantCulture));
				d.Write(w[2]);
				d.Write(move > 0);
				d.Write(move > 0 ? float.Parse(w[move + 1], CultureInfo.InvariantCulture) : 0f);
				if (v >= 1.15f)
				{
					d.Write((byte)(move > 0 ? dradevan.Item.Enum_MoveDirection.面向角色 : dradevan.Item.Enum_MoveDirection.Forward));
					d.Write(move > 0 ? float.Parse(w[move + 2], CultureInfo.InvariantCulture) : -1f);
					d.Write(move > 0 ? float.Parse(w[move + 3], CultureInfo.InvariantCulture) : 90f);
				}
			}
			int p = child ? 2 : 3;
			for (int i = 0; i < 3; i++) d.Write(Num(w[p + i]));
			d.Write(0f); d.Write(0f); d.Write(0f); d.Write(1f);
			if (child) return;
			int effect = Array.IndexOf(w, "effect"), gesture = Array.IndexOf(w, "gesture");
			if (v >= 1.14f)
			{
				var panels = new List<byte>();
				for (int i = gesture + 1; gesture > 0 && i < w.Length && w[i].Contains(':'); i++)
				{
					panels.AddRange(w[i].Split(':').Select(b => byte.Parse(b, CultureInfo.InvariantCulture)));
				}
				d.Write((byte)(panels.Count == 0 ? 0 : panels.Count + 1));
				if (panels.Count > 0) d.Write((byte)(panels.Count / 3));
				d.Write(panels.ToArray());
			}
			d.Write(effect > 0);
			if (effect > 0)
			{
				d.Write(short.Parse(w[effect + 2], CultureInfo.InvariantCulture));
				d.Write(w[effect + 1]);
				float sy = Num(w[effect + 4]);
				d.Write(0f); d.Write(sy / 2f); d.Write(0f);
				d.Write(Num(w[effect + 3])); d.Write(sy); d.Write(Num(w[effect + 5]));
				if (v >= 1.13f)
				{
					d.Write((byte)0);
					if (w[effect + 1] == "ShowAfterQteWin") d.Write((short)0);
				}
			}
			d.Write(false);
			d.Write((sbyte)0);
			int arc = Array.IndexOf(w, "arc");
			if (arc > 0) WriteArc(d, w, arc);
		}

		/// <summary>A coin arc's row, written as the editor writes it: by the game's own ME_MoneyList, set up
		/// on an object of its own that is thrown away after.</summary>
		static void WriteArc(BinaryWriter d, string[] w, int arc)
		{
			var go = new UnityEngine.GameObject("ME_MoneyList");
			go.SetActive(false);
			ME_MoneyList list = go.AddComponent<ME_MoneyList>();
			list.type = (ME_MoneyList.Type)Enum.Parse(typeof(ME_MoneyList.Type), w[arc + 1]);
			list.iNum = int.Parse(w[arc + 2], CultureInfo.InvariantCulture);
			list.fBaseLength = Num(w[arc + 3]);
			list.fHeight = Num(w[arc + 4]);
			list.eListType = (ME_MoneyList.Enum_ListType)Enum.Parse(typeof(ME_MoneyList.Enum_ListType), w[arc + 5]);
			list.fPtControl2 = Num(w[arc + 6]);
			list.fPtControl3 = Num(w[arc + 7]);
			list.fHorizonMove = Num(w[arc + 8]);
			list.SerializeStream(d);
			UnityEngine.Object.DestroyImmediate(go);
		}

		static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	}
}
