// Stand-in for the Unity engine: levels, prefs, time, screen and the device keyboard, written from the game's calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName = "";

		/// <summary>The level is built when this frame ends.</summary>
		public static void LoadLevel (string name)
		{
			Console.WriteLine ("level: " + name);
			Engine.pendingLevel = name;
		}

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			Engine.quit = true;
		}

		public static void OpenURL (string url) { Console.WriteLine ("open: " + url); }
	}

	/// <summary>Saved values, kept in memory.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> (StringComparer.Ordinal);

		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue)
		{
			object v;
			return values.TryGetValue (key, out v) && v is int ? (int)v : defaultValue;
		}
		public static string GetString (string key) { return GetString (key, ""); }
		public static string GetString (string key, string defaultValue)
		{
			object v;
			return values.TryGetValue (key, out v) && v is string ? (string)v : defaultValue;
		}
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }
	}

	/// <summary>A frame is 1/60 s of unscaled time.</summary>
	public static class Time
	{
		public static float timeScale = 1;
		public static float time;
		public static float fixedTime;
		public static float deltaTime { get { return timeScale / 60f; } }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
		public static void SetResolution (int w, int h, bool fullscreen) { width = w; height = h; }
	}

	/// <summary>The device's on-screen keyboard: while open it takes each frame's typed text; Enter closes it.</summary>
	public class TouchScreenKeyboard
	{
		internal static TouchScreenKeyboard open;
		public string text;

		public static TouchScreenKeyboard Open (string text)
		{
			return open = new TouchScreenKeyboard { text = text };
		}

		internal static void Type (string typed)
		{
			if (open == null)
				return;
			foreach (char c in typed) {
				if (c == '\n') {
					open = null;
					return;
				}
				open.text = c == '\b' ? open.text.Substring (0, Math.Max (0, open.text.Length - 1)) : open.text + c;
			}
		}
	}
}
