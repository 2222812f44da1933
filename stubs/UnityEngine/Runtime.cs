// Stand-in for the Unity engine: time, log, application, screen, input, player prefs, resources and
// the inspector attributes. The host sets input and screen values through the stand-in setters.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale = 1f;

		internal static void Advance(float dt)
		{
			frameCount++;
			realtimeSinceStartup += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}

		internal static void ResetTime()
		{
			time = deltaTime = realtimeSinceStartup = 0f;
			frameCount = 0;
			timeScale = 1f;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception); }
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }

		/// <summary>Stand-in: the scene names in build order, set by the host; loadedLevel indexes it.</summary>
		public static readonly List<string> levelNames = new List<string>();

		/// <summary>Stand-in: every address that OpenURL was given.</summary>
		public static readonly List<string> openedURLs = new List<string>();

		internal static void ResetApplication()
		{
			targetFrameRate = -1;
			loadedLevel = 0;
			loadedLevelName = string.Empty;
			levelNames.Clear();
			openedURLs.Clear();
		}

		private static void SetLevel(string name, int index, bool additive)
		{
			Debug.Log((additive ? "Loading level additively: " : "Loading level: ") + name);
			if (additive)
				return;
			// The old scene is unloaded during the call here, unlike Unity, where LoadLevel
			// finishes in the next frame; a name not in levelNames still unloads it and sets
			// loadedLevel to -1, where Unity logs an error and loads nothing.
			EngineLoop.UnloadScene();
			loadedLevelName = name;
			loadedLevel = index;
		}

		public static void LoadLevel(string name) { SetLevel(name, levelNames.IndexOf(name), false); }

		public static void LoadLevel(int index)
		{
			SetLevel(index >= 0 && index < levelNames.Count ? levelNames[index] : index.ToString(), index, false);
		}

		public static void LoadLevelAdditive(string name) { SetLevel(name, levelNames.IndexOf(name), true); }

		public static AsyncOperation LoadLevelAdditiveAsync(string name)
		{
			LoadLevelAdditive(name);
			return new AsyncOperation();
		}

		public static void OpenURL(string url)
		{
			openedURLs.Add(url);
			Debug.Log("OpenURL: " + url);
		}
	}

	public static class Screen
	{
		/// <summary>Set by the host (stand-in).</summary>
		public static int width = 1280;

		/// <summary>Set by the host (stand-in).</summary>
		public static int height = 720;
	}

	public static class Input
	{
		private static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
		private static string[] s_JoystickNames = new string[0];

		/// <summary>Stand-in setter: the value that an input axis (or button axis) reads.</summary>
		public static void SetAxis(string axisName, float value) { s_Axes[axisName] = value; }

		/// <summary>Stand-in setter: the names of the connected pads.</summary>
		public static void SetJoystickNames(params string[] names) { s_JoystickNames = names; }

		/// <summary>Stand-in setter: whether a key went down this frame.</summary>
		public static bool anyKeyDown { get; set; }

		internal static void ResetInput()
		{
			s_Axes.Clear();
			s_JoystickNames = new string[0];
			anyKeyDown = false;
		}

		public static float GetAxis(string axisName)
		{
			float v;
			// An axis that was never set reads 0 here, unlike Unity, which throws an
			// ArgumentException for an axis that is not set up; values come back with no
			// smoothing, so GetAxisRaw gives the same.
			return s_Axes.TryGetValue(axisName, out v) ? v : 0f;
		}

		public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }

		public static string[] GetJoystickNames() { return (string[])s_JoystickNames.Clone(); }
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return s_Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { s_Values[key] = value; }
		public static string GetString(string key) { return GetString(key, string.Empty); }
		public static string GetString(string key, string defaultValue) { object v; return s_Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetString(string key, string value) { s_Values[key] = value; }
		public static bool HasKey(string key) { return s_Values.ContainsKey(key); }
		public static void DeleteKey(string key) { s_Values.Remove(key); }
		public static void DeleteAll() { s_Values.Clear(); }
		/// <summary>
		/// Does nothing: values live only in memory for the run, unlike Unity, which writes them to
		/// disk.
		/// </summary>
		public static void Save() { }
	}

	public class TextAsset : Object
	{
		private readonly string m_Text;

		public TextAsset(string text) { m_Text = text; }

		public string text { get { return m_Text; } }
	}

	public static class Resources
	{
		/// <summary>Reads Resources/&lt;path&gt;.* under the program's folder as a TextAsset.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (systemTypeInstance != typeof(TextAsset))
				return null;
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? string.Empty);
			if (!Directory.Exists(dir))
				return null;
			foreach (string file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
				return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
			return null;
		}
	}
}
