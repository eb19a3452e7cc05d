// The start (stands in for the Unity player's host part for this game): lays out the player folders,
// builds the first scene in code (the scene file is not part of the project), runs simulated frames,
// feeds the input script and prints the game's log and, when asked, the active object tree.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace UnityPlayer
{
	public class PlayerOptions
	{
		/// <summary>The project's Assets folder (StreamingAssets, Resources).</summary>
		public string Assets;
		/// <summary>Where the player's folders are laid out: Data (the APK) and, by default, persistent.</summary>
		public string PlayerDir;
		/// <summary>The writable persistent data folder.</summary>
		public string Persistent;
		/// <summary>The most frames to run.</summary>
		public int Frames = 300;
		/// <summary>The input script: a file, or "-" for standard input.</summary>
		public string Input;
		/// <summary>Print the active object tree when the run ends.</summary>
		public bool Dump;
		/// <summary>The update server's URL; with one the network is reachable.</summary>
		public string Server;
		/// <summary>The network is the mobile data network rather than Wi-Fi.</summary>
		public bool MobileData;
	}

	public static class Player
	{
		public static PlayerOptions Options { get; private set; }

		/// <summary>Finds the project's Assets folder above the running program.</summary>
		public static string FindAssets()
		{
			for (string dir = AppContext.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
			{
				if (File.Exists(Path.Combine(dir, "src", "Game.csproj"))) return Path.Combine(dir, "Assets");
			}
			return Path.GetFullPath("Assets");
		}

		/// <summary>Starts a fresh player: folders, paths, the first scene.</summary>
		public static void Boot(PlayerOptions options)
		{
			Options = options;
			options.Assets = Path.GetFullPath(options.Assets ?? FindAssets());
			options.PlayerDir = Path.GetFullPath(options.PlayerDir ?? Path.Combine(Path.GetDirectoryName(options.Assets), "player"));
			options.Persistent = Path.GetFullPath(options.Persistent ?? Path.Combine(options.PlayerDir, "persistent"));

			PlayerLoop.Reset();
			string apk = Path.Combine(options.PlayerDir, "Data");
			LayOut(options.Assets, apk);
			Directory.CreateDirectory(options.Persistent);
			Application.dataPath = apk;
			Application.persistentDataPath = options.Persistent;
			Application.temporaryCachePath = Path.Combine(options.PlayerDir, "cache");
			Resources.root = Path.Combine(options.Assets, "Resources");
			PlayerPrefs.Reload();
			Application.internetReachability = NetworkReachability.NotReachable;
			if (options.Server != null)
			{
				// The game reads its update server from this key (UpdateResourceBLL.InitURL).
				PlayerPrefs.SetString("WebURL", options.Server);
				PlayerPrefs.Save();
				Application.internetReachability = options.MobileData
					? NetworkReachability.ReachableViaCarrierDataNetwork : NetworkReachability.ReachableViaLocalAreaNetwork;
			}
			FirstScene.Build();
		}

		/// <summary>The APK's assets: the project's StreamingAssets, with HotData packed as the game's build did.</summary>
		static void LayOut(string assets, string apk)
		{
			if (Directory.Exists(apk)) Directory.Delete(apk, true);
			string target = Path.Combine(apk, "StreamingAssets");
			Directory.CreateDirectory(target);
			string source = Path.Combine(assets, "StreamingAssets");
			if (!Directory.Exists(source)) return;
			foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
			{
				string rel = Path.GetRelativePath(source, file);
				if (rel.Split(Path.DirectorySeparatorChar)[0] == "HotData") continue;
				string dest = Path.Combine(target, rel);
				Directory.CreateDirectory(Path.GetDirectoryName(dest));
				File.Copy(file, dest, true);
			}
			HotData.Pack(Path.Combine(source, "HotData"), Path.Combine(target, "HotData"), HotData.ShippedVersion);
		}

		/// <summary>Runs the input script, then frames until the game quits or the limit is reached.</summary>
		public static int Run(TextReader script)
		{
			int limit = Options.Frames;
			if (script != null)
			{
				string line;
				int lineNo = 0;
				while ((line = script.ReadLine()) != null && !PlayerLoop.quitRequested && Time.frameCount < limit)
				{
					lineNo++;
					line = line.Trim();
					if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal)) continue;
					Command(line, lineNo);
				}
			}
			while (!PlayerLoop.quitRequested && Time.frameCount < limit) PlayerLoop.Step();
			return Time.frameCount;
		}

		/// <summary>What the device does when the game ends: OnApplicationQuit, then the saved prefs.</summary>
		public static void Shutdown()
		{
			PlayerLoop.Broadcast("OnApplicationQuit");
			PlayerPrefs.Save();
		}

		static float Num(string s) { return float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture); }

		/// <summary>One line of the input script (the README lists the commands).</summary>
		public static void Command(string line, int lineNo = 0)
		{
			string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			switch (w[0])
			{
				case "wait":
					if (w[1].EndsWith("s", StringComparison.Ordinal)) PlayerLoop.RunSeconds(Num(w[1].TrimEnd('s')));
					else PlayerLoop.Run(int.Parse(w[1], CultureInfo.InvariantCulture));
					break;
				case "touch":
					Swipe(new Vector2(Num(w[1]), Num(w[2])), new Vector2(Num(w[1]), Num(w[2])), 1);
					break;
				case "swipe":
					if (w.Length <= 3)
					{
						Vector2 c = new Vector2(Screen.width / 2f, Screen.height / 2f);
						Vector2 d = w[1] == "left" ? new Vector2(-1f, 0f) : w[1] == "right" ? new Vector2(1f, 0f) : w[1] == "up" ? new Vector2(0f, 1f) : new Vector2(0f, -1f);
						Swipe(c, c + d * 300f, w.Length > 2 ? int.Parse(w[2], CultureInfo.InvariantCulture) : 6);
					}
					else
					{
						Swipe(new Vector2(Num(w[1]), Num(w[2])), new Vector2(Num(w[3]), Num(w[4])),
							w.Length > 5 ? int.Parse(w[5], CultureInfo.InvariantCulture) : 6);
					}
					break;
				case "stroke":
					var points = new Vector2[(w.Length - 1) / 2];
					for (int i = 0; i < points.Length; i++) points[i] = new Vector2(Num(w[1 + 2 * i]), Num(w[2 + 2 * i]));
					Stroke(points);
					break;
				case "click":
					Click(line.Substring(line.IndexOf(' ') + 1).Trim());
					break;
				case "drag":
					// The path may hold spaces ("UI Root/…"): the last two words are DX and DY.
					string dragPath = string.Join(" ", w, 1, w.Length - 3);
					GameObject dragged = Find(dragPath);
					if (dragged == null) throw new ArgumentException("drag: no active object at " + dragPath);
					UICamera.Press(dragged, true);
					UICamera.Drag(dragged, new Vector2(Num(w[w.Length - 2]), Num(w[w.Length - 1])));
					UICamera.Press(dragged, false);
					PlayerLoop.Step();
					break;
				case "back":
					UnityEngine.Input.FeedKey(KeyCode.Escape);
					PlayerLoop.Step();
					break;
				case "dump":
					Console.Out.Write(DumpTree());
					break;
				case "quit":
					Application.Quit();
					break;
				default:
					throw new FormatException("input script line " + lineNo + ": unknown command '" + w[0] + "'");
			}
		}

		/// <summary>A finger put down at one point, moved to another over some frames, and lifted.</summary>
		public static void Swipe(Vector2 from, Vector2 to, int frames)
		{
			UnityEngine.Input.FeedTouch(from, TouchPhase.Began);
			PlayerLoop.Step();
			for (int i = 1; i < frames; i++)
			{
				UnityEngine.Input.FeedTouch(Vector2.Lerp(from, to, (float)i / frames), TouchPhase.Moved);
				PlayerLoop.Step();
			}
			UnityEngine.Input.FeedTouch(to, TouchPhase.Ended);
			PlayerLoop.Step();
		}

		/// <summary>A finger put down at the first point, moved through the others (each stretch over 4 frames), and lifted.</summary>
		public static void Stroke(params Vector2[] points)
		{
			UnityEngine.Input.FeedTouch(points[0], TouchPhase.Began);
			PlayerLoop.Step();
			for (int i = 1; i < points.Length; i++)
			{
				for (int f = 1; f <= 4; f++)
				{
					UnityEngine.Input.FeedTouch(Vector2.Lerp(points[i - 1], points[i], f / 4f), TouchPhase.Moved);
					PlayerLoop.Step();
				}
			}
			UnityEngine.Input.FeedTouch(points[points.Length - 1], TouchPhase.Ended);
			PlayerLoop.Step();
		}

		/// <summary>A click on the object at a path of names from a root object, carried by the UI camera as NGUI does.</summary>
		public static void Click(string path)
		{
			GameObject target = Find(path);
			if (target == null) throw new ArgumentException("click: no active object at " + path);
			UICamera.Click(target);
			PlayerLoop.Step();
		}

		/// <summary>An active object by its path of names from a root object (of two objects of one name, as a pool's
		/// clone going back and the next one coming out, the active one).</summary>
		public static GameObject Find(string path)
		{
			string[] parts = path.Trim('/').Split('/');
			foreach (GameObject root in PlayerLoop.Roots().Where(r => r.name == parts[0] && r.activeInHierarchy))
			{
				GameObject found = FindActive(root.transform, parts, 1);
				if (found != null) return found;
			}
			return null;
		}

		static GameObject FindActive(Transform t, string[] parts, int index)
		{
			if (index == parts.Length) return t.gameObject;
			for (int i = 0; i < t.childCount; i++)
			{
				Transform child = t.GetChild(i);
				if (child == null || child.name != parts[index] || !child.gameObject.activeSelf) continue;
				GameObject found = FindActive(child, parts, index + 1);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>The active objects, indented by depth, with their components and the texts they show.</summary>
		public static string DumpTree()
		{
			var sb = new StringBuilder("== active objects ==\n");
			foreach (GameObject root in PlayerLoop.Roots()) Dump(root.transform, 0, sb);
			return sb.ToString();
		}

		static void Dump(Transform t, int depth, StringBuilder sb)
		{
			if (!t.gameObject.activeSelf) return;
			sb.Append(new string(' ', depth * 2)).Append(t.name);
			var parts = new List<string>();
			foreach (Component c in t.gameObject.GetComponents<Component>())
			{
				if (c is Transform) continue;
				string text = ShownText(c);
				parts.Add(text == null ? c.GetType().Name : c.GetType().Name + " \"" + text.Replace("\n", "\\n") + "\"");
			}
			if (parts.Count > 0) sb.Append(" [").Append(string.Join(", ", parts)).Append(']');
			sb.Append('\n');
			for (int i = 0; i < t.childCount; i++) Dump(t.GetChild(i), depth + 1, sb);
		}

		/// <summary>The text a label shows (its public string "text" member), if it has one.</summary>
		static string ShownText(Component c)
		{
			PropertyInfo p = c.GetType().GetProperty("text", BindingFlags.Instance | BindingFlags.Public);
			if (p != null && p.PropertyType == typeof(string) && p.CanRead) return (string)p.GetValue(c);
			FieldInfo f = c.GetType().GetField("text", BindingFlags.Instance | BindingFlags.Public);
			return f != null && f.FieldType == typeof(string) ? (string)f.GetValue(c) : null;
		}
	}
}
