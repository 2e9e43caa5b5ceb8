// Stand-ins for Application, Debug, Time, Screen, SleepTimeout, Input and PlayerPrefs. The platform
// is a desktop one (WindowsPlayer); streamingAssetsPath is src/StreamingAssets of the checkout
// (or the UNITY_STREAMING_ASSETS setting), persistentDataPath a writable folder (or
// UNITY_PERSISTENT_DATA). Debug writes to the console and to the registered log callback.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXDashboardPlayer = 4, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

	public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

	public sealed class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		internal static LogCallback logCallback;
		static string streamingAssets, persistentData;

		/// <summary>
		/// Always WindowsPlayer in this stub, unlike Unity, which reports the platform actually
		/// running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }
		public static int targetFrameRate { get; set; }

		public static string streamingAssetsPath
		{
			get { return streamingAssets ?? (streamingAssets = Environment.GetEnvironmentVariable("UNITY_STREAMING_ASSETS") ?? Checkout("src/StreamingAssets")); }
		}

		public static string persistentDataPath
		{
			get
			{
				if (persistentData == null)
				{
					persistentData = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA")
						?? Path.Combine(Path.GetTempPath(), "game-persistent");
					Directory.CreateDirectory(persistentData);
				}
				return persistentData;
			}
		}

		/// <summary>A folder of the checkout this program runs from (found upwards from its binaries).</summary>
		internal static string Checkout(string relative)
		{
			for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
				if (Directory.Exists(Path.Combine(d.FullName, relative))) return Path.Combine(d.FullName, relative);
			return Path.GetFullPath(relative);
		}

		public static void Quit() { EngineHost.QuitRequested = true; }

		public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }
	}

	public sealed class Debug
	{
		public static void Log(object message) { Write(message, LogType.Log); }
		public static void LogWarning(object message) { Write(message, LogType.Warning); }
		public static void LogError(object message) { Write(message, LogType.Error); }
		public static void LogException(Exception e) { Write(e, LogType.Exception); }

		static void Write(object message, LogType type)
		{
			string text = message == null ? "Null" : message.ToString();
			System.Console.Error.WriteLine(type == LogType.Log ? text : type + ": " + text);
			Application.LogCallback callback = Application.logCallback;
			if (callback != null) callback(text, type >= LogType.Exception || type == LogType.Error ? Environment.StackTrace : string.Empty, type);
		}
	}

	public sealed class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeScale { get; set; } = 1f;

		internal static void Advance(float dt) { deltaTime = dt * timeScale; time += deltaTime; }
		internal static void Reset() { time = 0f; deltaTime = 0f; timeScale = 1f; }
	}

	public sealed class Screen
	{
		/// <summary>
		/// Fixed at 960 by 640 here, unlike Unity, where width and height give the current screen
		/// or window resolution.
		/// </summary>
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
		public static int sleepTimeout { get; set; }
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public enum KeyCode { None = 0, Escape = 27 }

	/// <summary>Keys come from the host (the player's `key` command): down for one frame.</summary>
	public sealed class Input
	{
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> pending = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		/// <summary>
		/// GetKey here is true only until the next EndFrame after PressKey, the same as GetKeyDown,
		/// unlike Unity, where GetKey stays true while the key is held.
		/// </summary>
		public static bool GetKey(KeyCode key) { return down.Contains(key); }
		/// <summary>
		/// GetAxis always gives 0 and GetMouseButton always false here, unlike Unity, which reads
		/// the input devices.
		/// </summary>
		public static float GetAxis(string axisName) { return 0f; }
		public static bool GetMouseButton(int button) { return false; }

		/// <summary>Host: the key is pressed during the next frame.</summary>
		public static void PressKey(KeyCode key) { pending.Add(key); down.Add(key); }

		internal static void EndFrame() { down.ExceptWith(pending); pending.Clear(); }
		internal static void Reset() { down.Clear(); pending.Clear(); }
	}

	/// <summary>Kept in a file (PlayerPrefs.txt under persistentDataPath), one `key=type:value` a line.</summary>
	public sealed class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int eq = line.IndexOf('=');
							if (eq > 0) values[Uri.UnescapeDataString(line.Substring(0, eq))] = Uri.UnescapeDataString(line.Substring(eq + 1));
						}
				}
				return values;
			}
		}

		static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Values) lines.Add(Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value));
			File.WriteAllLines(FilePath, lines.ToArray());
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
		/// <summary>
		/// Each Set rewrites the whole file at once, unlike Unity, which keeps changes in memory
		/// until PlayerPrefs.Save or quit.
		/// </summary>
		public static void SetString(string key, string value) { Values[key] = "s:" + value; Save(); }
		public static void SetInt(string key, int value) { Values[key] = "i:" + value; Save(); }

		public static string GetString(string key)
		{
			string v;
			return Values.TryGetValue(key, out v) && v.StartsWith("s:") ? v.Substring(2) : string.Empty;
		}

		public static int GetInt(string key)
		{
			string v; int i;
			return Values.TryGetValue(key, out v) && v.StartsWith("i:") && int.TryParse(v.Substring(2), out i) ? i : 0;
		}
	}
}
