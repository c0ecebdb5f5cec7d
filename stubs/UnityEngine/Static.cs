// Stand-in for Unity's static services: time, screen, the input that the host sets, in-memory
// PlayerPrefs, level loading through the host's scene loader, blank resources and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed in this stub, unlike Unity, where these report the real screen or window size.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public enum KeyCode { Space, LeftControl }
	public enum TouchPhase { Began }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseHeld, mouseDown, multiTouchEnabled;
		public static Touch[] touches = new Touch[0];
		public static List<KeyCode> keysDown = new List<KeyCode>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		/// <summary>
		/// The button argument is ignored in this stub: every button reads the one held flag, while
		/// Unity checks the button it is given.
		/// </summary>
		public static bool GetMouseButton(int button) { return mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return mouseDown; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	public static class PlayerPrefs
	{
		public static SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

		public static int GetInt(string key)
		{
			object value;
			return saved.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString(string key)
		{
			object value;
			return saved.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetInt(string key, int value) { saved[key] = value; }
		public static void SetString(string key, string value) { saved[key] = value; }
		public static void DeleteAll() { saved.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName;

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) { Engine.pending = name; }
	}

	public static class Resources
	{
		// The art is missing: a blank texture of that name.
		public static Object Load(string path) { return new Texture2D { name = path }; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
