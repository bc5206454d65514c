// Stand-in for part of the Unity engine, run headless: Input, Screen, Time, Debug, PlayerPrefs and
// Application.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Headless;

namespace UnityEngine
{
	/// <summary>
	/// Frame input is double-buffered: the host fills the next fields, BeginFrame moves them into
	/// the current ones and EndFrame clears them, so each press or release is seen for exactly one
	/// frame. Time steps by a fixed amount, and PlayerPrefs keep their own tab-separated text file.
	/// </summary>
	public enum KeyCode
	{
		Escape = 27,
		Space = 32,
	}

	public sealed class Input
	{
		// This frame's state; mouse in pixels from the top left (y down).
		internal static Vector2 mouse;
		internal static bool down, up;
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();

		// Set by the host, applied at the start of the next frame.
		internal static Vector2 nextMouse;
		internal static bool nextDown, nextUp;
		internal static HashSet<KeyCode> nextKeysDown = new HashSet<KeyCode>(), nextKeysUp = new HashSet<KeyCode>();

		internal static void Reset()
		{
			mouse = nextMouse = new Vector2(0, 0);
			down = up = nextDown = nextUp = false;
			keysDown.Clear();
			keysUp.Clear();
			nextKeysDown.Clear();
			nextKeysUp.Clear();
		}

		internal static void BeginFrame()
		{
			mouse = nextMouse;
			down = nextDown;
			up = nextUp;
			nextDown = nextUp = false;
			HashSet<KeyCode> swap = keysDown;
			keysDown = nextKeysDown;
			nextKeysDown = swap;
			swap = keysUp;
			keysUp = nextKeysUp;
			nextKeysUp = swap;
		}

		internal static void EndFrame()
		{
			down = up = false;
			keysDown.Clear();
			keysUp.Clear();
		}

		// Pixels, y up.
		public static Vector3 mousePosition { get { return new Vector3(mouse.x, Engine.ScreenHeight - mouse.y, 0); } }

		/// <summary>
		/// Only the left button (0) is tracked, so buttons 1 and 2, which Unity also reports, are
		/// always false here.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
	}

	public sealed class Screen
	{
		public static int width { get { return Engine.ScreenWidth; } }
		public static int height { get { return Engine.ScreenHeight; } }
	}

	public sealed class Time
	{
		/// <summary>
		/// Fixed at one sixtieth of a second whatever a frame took, unlike Unity, where it is the
		/// measured length of the last frame.
		/// </summary>
		public static float deltaTime { get { return 1f / 60f; } }
		public static float time { get { return (float)Engine.Now; } }
	}

	public sealed class Debug
	{
		public static void Log(object message) { Engine.Log.WriteLine(message == null ? null : message.ToString()); }
		public static void LogError(object message) { Engine.Log.WriteLine("ERROR: " + message); }
	}

	// Int and string values, kept in a file of lines "i<TAB>key<TAB>value" / "s<TAB>key<TAB>value".
	public sealed class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static bool changed;

		public static int GetInt(string key)
		{
			object v;
			if (values.TryGetValue(key, out v) && v is int)
				return (int)v;
			return 0;
		}

		public static void SetInt(string key, int value) { Set(key, value); }

		public static string GetString(string key)
		{
			object v;
			if (values.TryGetValue(key, out v) && v is string)
				return (string)v;
			return "";
		}

		public static void SetString(string key, string value) { Set(key, value == null ? "" : value); }

		static void Set(string key, object value)
		{
			object old;
			if (values.TryGetValue(key, out old) && old.Equals(value))
				return;
			values[key] = value;
			changed = true;
		}

		internal static string FilePath()
		{
			string path = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
			if (!string.IsNullOrEmpty(path))
				return path;
			string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
			if (string.IsNullOrEmpty(config))
				config = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config");
			return Path.Combine(config, "unity3d", "DentistGame", "prefs");
		}

		internal static void Load()
		{
			values.Clear();
			changed = false;
			string path = FilePath();
			if (!File.Exists(path))
				return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] part = line.Split('\t');
				if (part.Length != 3)
					continue;
				string key = Unescape(part[1]);
				int i;
				if (part[0] == "i" && int.TryParse(part[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
					values[key] = i;
				else if (part[0] == "s")
					values[key] = Unescape(part[2]);
			}
		}

		internal static void Save()
		{
			if (!changed)
				return;
			string path = FilePath();
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, object> pair in values)
			{
				string value;
				if (pair.Value is int)
					value = ((int)pair.Value).ToString(CultureInfo.InvariantCulture);
				else
					value = Escape((string)pair.Value);
				text.Append(pair.Value is int ? "i" : "s").Append('\t').Append(Escape(pair.Key)).Append('\t').Append(value).Append('\n');
			}
			try
			{
				string dir = Path.GetDirectoryName(Path.GetFullPath(path));
				Directory.CreateDirectory(dir);
				File.WriteAllText(path, text.ToString());
				changed = false;
			}
			catch (IOException e)
			{
				Debug.LogError("PlayerPrefs could not be saved to " + path + ": " + e.Message);
			}
			catch (UnauthorizedAccessException e)
			{
				Debug.LogError("PlayerPrefs could not be saved to " + path + ": " + e.Message);
			}
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					c = s[++i];
					c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
				}
				sb.Append(c);
			}
			return sb.ToString();
		}
	}

	public sealed class Application
	{
		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) { Engine.levelToLoad = index; }

		public static void Quit()
		{
			if (Engine.Quitting)
				return;
			Engine.Quitting = true;
			foreach (MonoBehaviour b in Scene.Behaviours())
				Engine.Message(b, "OnApplicationQuit");
			Engine.SavePrefs();
		}

		/// <summary>
		/// Only logs the URL; Unity opens it with the system's default handler.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}
}

// Named by a script's using directive; nothing in it is used.
namespace UnityEngine.SocialPlatforms
{
	internal static class Marker { }
}
