// Engine stand-in (stands in for Unity 4's Application, Time, Debug, PlayerPrefs, Screen and Input).
// The player runs as an Android device: its pay and SDK checks stay in force. PlayerPrefs are kept in a
// plain text file in the persistent data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		static readonly List<LogCallback> logCallbacks = new List<LogCallback>();

		/// <summary>The APK's path; its assets are the player's StreamingAssets folder beside it.</summary>
		public static string dataPath = "";
		public static string persistentDataPath = "";
		public static string temporaryCachePath = "";
		public static RuntimePlatform platform = RuntimePlatform.Android;
		/// <summary>
		/// Stays NotReachable unless code assigns it; Unity reports the device's real network
		/// state.
		/// </summary>
		public static NetworkReachability internetReachability = NetworkReachability.NotReachable;
		public static int targetFrameRate = -1;
		public static bool runInBackground;
		public static string loadedLevelName = "";
		public static string version = "1.0";

		public static string streamingAssetsPath { get { return "jar:file://" + dataPath + "!/assets"; } }

		public static bool isMobilePlatform
		{
			get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; }
		}

		public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor; } }

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			PlayerLoop.quitRequested = true;
		}

		public static void RegisterLogCallback(LogCallback handler)
		{
			logCallbacks.Clear();
			if (handler != null) logCallbacks.Add(handler);
		}

		internal static void Report(string message, LogType type)
		{
			foreach (LogCallback cb in logCallbacks.ToArray()) cb(message, "", type);
		}

		/// <summary>Maps the APK's asset URL (jar:file://APK!/assets/…) onto the folder that stands for it.</summary>
		internal static string AssetFolderPath(string jarUrl)
		{
			int bang = jarUrl.IndexOf("!/assets", StringComparison.Ordinal);
			string apk = jarUrl.Substring("jar:file://".Length, bang - "jar:file://".Length);
			string rest = jarUrl.Substring(bang + "!/assets".Length).TrimStart('/');
			return Path.Combine(apk, "StreamingAssets", rest);
		}
	}

	public static class Time
	{
		public static float time { get { return PlayerLoop.inFixedStep ? PlayerLoop.fixedTime : PlayerLoop.time; } }
		public static float deltaTime { get { return PlayerLoop.inFixedStep ? PlayerLoop.fixedDeltaTime : PlayerLoop.deltaTime; } }
		/// <summary>
		/// Gives deltaTime unsmoothed, unlike Unity, which averages it over recent frames.
		/// </summary>
		public static float smoothDeltaTime { get { return PlayerLoop.deltaTime; } }
		public static float unscaledDeltaTime { get { return PlayerLoop.unscaledDeltaTime; } }
		public static float unscaledTime { get { return PlayerLoop.unscaledTime; } }
		/// <summary>
		/// Same value as unscaledTime, whereas Unity reads the real clock at each call.
		/// </summary>
		public static float realtimeSinceStartup { get { return PlayerLoop.unscaledTime; } }
		public static float timeSinceLevelLoad { get { return PlayerLoop.time; } }
		public static float fixedTime { get { return PlayerLoop.fixedTime; } }
		public static int frameCount { get { return PlayerLoop.frameCount; } }

		public static float fixedDeltaTime
		{
			get { return PlayerLoop.fixedDeltaTime; }
			set { PlayerLoop.fixedDeltaTime = Math.Max(0.0001f, value); }
		}

		public static float timeScale
		{
			get { return PlayerLoop.timeScale; }
			set
			{
				if (value < 0f) throw new ArgumentException("Time.timeScale is out of range");
				PlayerLoop.timeScale = value;
			}
		}
	}

	/// <summary>Logs to standard output, as the device log would show it.</summary>
	public static class Debug
	{
		public static bool isDebugBuild = false;

		public static void Log(object message) { Write(LogType.Log, message); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogException(Exception e) { Write(LogType.Exception, e); }
		/// <summary>
		/// The context is dropped; Unity uses it to point the log entry at that object.
		/// </summary>
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message, Object context) { LogError(message); }

		static void Write(LogType type, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			string prefix = type == LogType.Log ? "" : "[" + type + "] ";
			Console.Out.WriteLine(prefix + text);
			// Handlers get an empty stack trace, where Unity passes one for errors and exceptions.
			Application.Report(text, type);
		}
	}

	/// <summary>Key/value store kept in a text file: one "key TAB kind TAB value" line per key.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string loadedFrom;

		/// <summary>The file the stand-in keeps the values in.</summary>
		public static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null || loadedFrom != FilePath) Load();
				return values;
			}
		}

		static void Load()
		{
			values = new Dictionary<string, object>();
			loadedFrom = FilePath;
			if (!File.Exists(loadedFrom)) return;
			foreach (string line in File.ReadAllLines(loadedFrom, Encoding.UTF8))
			{
				string[] p = line.Split('\t');
				if (p.Length < 3) continue;
				string key = Unescape(p[0]), v = Unescape(p[2]);
				switch (p[1])
				{
					case "int": values[key] = int.Parse(v, CultureInfo.InvariantCulture); break;
					case "float": values[key] = float.Parse(v, CultureInfo.InvariantCulture); break;
					default: values[key] = v; break;
				}
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Values reach the file only through this call; Unity also writes PlayerPrefs when the
		/// application quits.
		/// </summary>
		public static void Save()
		{
			if (values == null) return;
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			var sb = new StringBuilder();
			foreach (var kv in values.OrderBy(k => k.Key, StringComparer.Ordinal))
			{
				string kind = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
				string v = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				sb.Append(Escape(kv.Key)).Append('\t').Append(kind).Append('\t').Append(Escape(v)).Append('\n');
			}
			File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
		}

		/// <summary>Forgets the values held in memory, so the next read loads the file again.</summary>
		public static void Reload() { values = null; }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void DeleteAll() { Values.Clear(); }

		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static string GetString(string key) { return GetString(key, ""); }

		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static string GetString(string key, string defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed values; Unity reports the device screen.
		/// </summary>
		public static int width = 720;
		public static int height = 1280;
		public static float dpi = 320f;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Menu = 319,
		Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
	}

	/// <summary>
	/// Input as a touch device reports it. The start feeds one touch and key presses a frame; the mouse
	/// calls report the first touch, as Unity does on a touch device.
	/// </summary>
	public static class Input
	{
		static readonly List<Touch> current = new List<Touch>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static Touch? queuedTouch;
		static readonly HashSet<KeyCode> queuedKeys = new HashSet<KeyCode>();
		static Vector2 lastTouchPosition;

		public static bool multiTouchEnabled = true;
		public static bool simulateMouseWithTouches = true;

		internal static void Reset()
		{
			current.Clear();
			keysDown.Clear();
			queuedKeys.Clear();
			queuedTouch = null;
		}

		/// <summary>Sets the touch that the next frame reports (one finger).</summary>
		public static void FeedTouch(Vector2 position, TouchPhase phase)
		{
			queuedTouch = new Touch { fingerId = 0, position = position, phase = phase, tapCount = 1,
				deltaPosition = phase == TouchPhase.Began ? Vector2.zero : position - lastTouchPosition };
			lastTouchPosition = position;
		}

		/// <summary>Presses a key for the next frame (the back key is Escape).</summary>
		public static void FeedKey(KeyCode key) { queuedKeys.Add(key); }

		internal static void BeginFrame()
		{
			current.Clear();
			if (queuedTouch.HasValue)
			{
				Touch t = queuedTouch.Value;
				t.deltaTime = Time.unscaledDeltaTime;
				current.Add(t);
			}
			queuedTouch = null;
			keysDown.Clear();
			foreach (KeyCode k in queuedKeys) keysDown.Add(k);
			queuedKeys.Clear();
		}

		internal static void EndFrame() { }

		public static int touchCount { get { return current.Count; } }
		public static Touch[] touches { get { return current.ToArray(); } }

		public static Touch GetTouch(int index) { return current[index]; }

		public static Vector3 mousePosition
		{
			get { return current.Count > 0 ? (Vector3)current[0].position : (Vector3)lastTouchPosition; }
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && current.Count > 0 && current[0].phase == TouchPhase.Began;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && current.Count > 0 && current[0].phase != TouchPhase.Ended && current[0].phase != TouchPhase.Canceled;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && current.Count > 0 && (current[0].phase == TouchPhase.Ended || current[0].phase == TouchPhase.Canceled);
		}

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		/// <summary>
		/// True only in the frame the key was fed, like GetKeyDown; Unity keeps GetKey true while
		/// the key is held.
		/// </summary>
		public static bool GetKey(KeyCode key) { return keysDown.Contains(key); }
		/// <summary>
		/// Always false here; Unity reports the frame a key is released.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) { return false; }
		public static bool anyKeyDown { get { return keysDown.Count > 0 || GetMouseButtonDown(0); } }
		public static bool anyKey { get { return anyKeyDown; } }
	}
}
