// Stand-in for the Unity engine (not the engine itself): input set by the host, time, saved
// preferences, scene-load and quit records, and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Ended }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>The host sets the fields; the Get calls read them.</summary>
	public static class Input
	{
		public static Vector3 acceleration, mousePosition;
		public static Touch[] touches = new Touch[0];
		public static HashSet<int> mouseButtons = new HashSet<int>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static HashSet<string> buttons = new HashSet<string>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		private static HashSet<int> before = new HashSet<int>(), down = new HashSet<int>(), up = new HashSet<int>();

		public static int touchCount { get { return touches.Length; } }

		/// <summary>
		/// An axis or button name the host never set reads as 0 or false; Unity throws an
		/// ArgumentException for a name that is not set up in its input settings.
		/// </summary>
		public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0; }
		public static bool GetButton(string name) { return buttons.Contains(name); }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButton(int button) { return mouseButtons.Contains(button); }
		public static bool GetMouseButtonDown(int button) { return down.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return up.Contains(button); }

		/// <summary>At each frame's start: which buttons went down or up since the last frame.</summary>
		internal static void Step()
		{
			down = new HashSet<int>(mouseButtons);
			down.ExceptWith(before);
			up = new HashSet<int>(before);
			up.ExceptWith(mouseButtons);
			before = new HashSet<int>(mouseButtons);
		}

		internal static void Reset()
		{
			acceleration = mousePosition = Vector3.zero;
			touches = new Touch[0];
			mouseButtons.Clear();
			keys.Clear();
			buttons.Clear();
			axes.Clear();
			before.Clear();
			Step();
		}
	}

	public static class Time
	{
		internal static double now;

		public static float timeScale = 1;
		public static float time { get { return (float)now; } }
		public static float deltaTime { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>One store for the run.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for the process and are lost when it ends, unlike Unity,
		/// which writes them to disk.
		/// </summary>
		private static readonly Dictionary<string, object> store = new Dictionary<string, object>();

		public static bool HasKey(string key) { return store.ContainsKey(key); }
		public static int GetInt(string key) { return store.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key, float defaultValue = 0) { return store.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key) { return store.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { store[key] = value; }
		public static void SetFloat(string key, float value) { store[key] = value; }
		public static void SetString(string key, string value) { store[key] = value; }
		public static void DeleteAll() { store.Clear(); }
	}

	/// <summary>Scenes are not built: a load destroys what is not kept and records what was asked for.</summary>
	public static class Application
	{
		internal static List<string> scenes = new List<string> { "" };

		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; }
		public static bool quitRequested { get; internal set; }

		public static void LoadLevel(string name) { Engine.load = name; }
		public static void LoadLevel(int index) { Engine.load = scenes[index]; }
		/// <summary>
		/// Only the flag is set; the program keeps running.
		/// </summary>
		public static void Quit() { quitRequested = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
