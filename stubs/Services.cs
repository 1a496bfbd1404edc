// Stand-in for the Unity engine's static services (Application, PlayerPrefs, Debug, Input, Screen,
// Time, WaitForSeconds). PlayerPrefs is kept in memory for the run; a level load empties the scene
// at the end of the frame (Engine.cs); OpenURL prints the address, as there is no browser here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>The game's build list, by index.</summary>
		internal static readonly string[] levelNames = { "Main_Menu", "Level1", "Level2", "Level3", "Level4", "Levelselection" };

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get { return levelNames[loadedLevel]; } }

		public static void LoadLevel(int index) { Engine.levelToLoad = index; }

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static float GetFloat(string key) { return values.TryGetValue(key, out object value) && value is float f ? f : 0f; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static int GetInt(string key) { return values.TryGetValue(key, out object value) && value is int i ? i : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>Gives what the host set.</summary>
	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 mousePosition { get; internal set; }

		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0f; }
	}

	public static class Screen
	{
		public static bool showCursor { get; set; } = true;
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.FrameTime; } }
	}

	public sealed class WaitForSeconds
	{
		/// <summary>The wait in whole frames, so that game time stays exact.</summary>
		internal readonly int frames;

		public WaitForSeconds(float seconds) { frames = (int)Math.Ceiling(seconds / (double)Engine.FrameTime - 1e-4); }
	}
}
