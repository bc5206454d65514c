using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Headless;
using UnityEngine;

// The engine stand-in runs one game at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of the game through its own start, with PlayerPrefs in a file of its own, driven by the
/// player's commands as a user types them.
/// </summary>
public class GameSession
{
	// What the engine stand-in caught in this test's sessions, and their PlayerPrefs files.
	static readonly List<string> s_caught = new List<string>();
	static readonly List<string> s_prefsFiles = new List<string>();
	readonly StringWriter m_output = new StringWriter();
	public readonly string PrefsFile;
	public readonly Player Player;

	public GameSession() : this(Path.Combine(Path.GetTempPath(), "dentist-test-" + Guid.NewGuid() + ".prefs"))
	{
	}

	public GameSession(string prefsFile)
	{
		PrefsFile = prefsFile;
		s_prefsFiles.Add(prefsFile);
		KeepCaught();
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", PrefsFile);
		NativePlugin.StoreAnswersPaid = false;
		GameStart.Boot();
		Player = new Player(m_output);
	}

	public string Log { get { return m_output.ToString(); } }

	// GameSceneHandelor.OnApplicationQuit throws at each quit while BONUS_COINS_TIME is empty;
	// any other exception is a fault.
	static void KeepCaught()
	{
		foreach (string exception in Engine.Exceptions)
		{
			if (!exception.StartsWith("GameSceneHandelor.OnApplicationQuit: FormatException"))
			{
				s_caught.Add(exception);
			}
		}
		Engine.Exceptions.Clear();
	}

	// Ends the test's sessions: deletes their PlayerPrefs files and returns what was caught.
	public static List<string> EndAll()
	{
		KeepCaught();
		foreach (string file in s_prefsFiles)
		{
			File.Delete(file);
		}
		s_prefsFiles.Clear();
		List<string> caught = new List<string>(s_caught);
		s_caught.Clear();
		return caught;
	}

	public static int CountShown(string name)
	{
		int count = 0;
		foreach (GameObject g in Engine.ActiveObjects())
		{
			if (g.name == name)
			{
				count++;
			}
		}
		return count;
	}

	public GameSession Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Player.Do(command);
		}
		return this;
	}

	public GameSession ToMenu()
	{
		return Do("wait 4.5");
	}

	public GameSession ToLevelSelection()
	{
		return ToMenu().Do("tap Play", "wait 1");
	}

	// Level selection at the given level, with the given tools bought ("TOOL3" ...).
	public GameSession ToLevel(int level, params string[] boughtTools)
	{
		ToMenu();
		PlayerPrefs.SetInt("CURRENTGAMELEVELNO", level);
		foreach (string tool in boughtTools)
		{
			PlayerPrefs.SetString(tool, "TRUE");
		}
		return Do("tap Play", "wait 1");
	}

	// Plays the selected patient with the details panel's play button.
	public GameSession Play()
	{
		return Do("tap 246 418", "wait 1.5");
	}

	// Takes a tray tool (1 to 7), moves it so that its probe point is on each point in turn (one
	// second on each), and lets it go.
	public GameSession UseTool(int tool, params float[] probePoints)
	{
		float[] home = { 37, 400, 83, 417, 116, 417, 156, 414, 194, 416, 228, 415, 256, 424 };
		// Where the mouse must be for the tool's probe point (as StevenFace tests it) to be at (0,0).
		float[] offset = { 35.2f, 79.1f, 11.3f, 75f, 12.2f, 55.9f, -1.8f, 70.9f, -1.2f, 74.2f, 12.7f, 79.5f, 12.7f, 79.5f };
		Do("down " + home[2 * tool - 2] + " " + home[2 * tool - 1]);
		for (int i = 0; i < probePoints.Length; i += 2)
		{
			Do("move " + (probePoints[i] + offset[2 * tool - 2]) + " " + (probePoints[i + 1] + offset[2 * tool - 1]), "wait 1");
		}
		return Do("up", "wait 0.1");
	}

	public IEnumerable<GUICall> Gui { get { return Engine.LastGUI; } }

	public GUICall Drawn(string texture)
	{
		return Gui.FirstOrDefault(call => call.Kind == "texture" && call.Text == texture);
	}

	public bool ShowsLabel(string text)
	{
		return Gui.Any(call => call.Kind == "label" && call.Text == text);
	}

	public static bool Shows(string name)
	{
		return GameObject.Find(name) != null;
	}

	public static string TextOf(string name)
	{
		return Engine.TextOf(GameObject.Find(name).guiText);
	}

	public static int Coins { get { return PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS"); } }
}

/// <summary>
/// Base of the test classes: a test fails when the engine stand-in caught an exception in the game
/// during it, and its PlayerPrefs files go when it ends.
/// </summary>
public class GameTests : IDisposable
{
	public void Dispose()
	{
		Xunit.Assert.Empty(GameSession.EndAll());
	}
}
