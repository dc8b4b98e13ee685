// A plain stand-in for the Unity engine, not Unity: time, levels, saved preferences, touch input, screen, processor count and the debug-build flag.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// Takes effect at the end of the frame
		public static void LoadLevel(string name) { Host.pendingLevel = name; }
	}

	// Held in memory
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void Save() { }
		public static void DeleteAll() { ints.Clear(); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	// The host sets the touches and keys of the next frame in Host.touches and Host.keys
	public static class Input
	{
		public static int touchCount { get { return Host.touches.Count; } }
		public static Touch GetTouch(int index) { return Host.touches[index]; }
		public static bool GetKeyDown(string name) { return Host.keys.Contains(name); }
	}

	// Set by the host; a phone's landscape screen at first
	public static class Screen
	{
		public static int width { get; set; }
		public static int height { get; set; }
	}

	// A player's build unless the host says otherwise
	public static class Debug
	{
		public static bool isDebugBuild { get; set; }
	}

	public static class SystemInfo
	{
		public static int processorCount { get; set; }
	}
}
