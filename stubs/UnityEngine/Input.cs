// Stand-in for the Unity engine: keyboard, accelerometer and typed text, as the host sets them for each frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { A, D, G, S, W, X, Escape }

	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string> ();
		internal static HashSet<string> before = new HashSet<string> ();

		/// <summary>The device's tilt; the host sets it and it stays until set again.</summary>
		public static Vector3 acceleration;
		/// <summary>The characters typed this frame.</summary>
		public static string inputString = "";

		public static bool GetKey (string name) { return held.Contains (name); }
		public static bool GetKey (KeyCode key) { return GetKey (Name (key)); }
		public static bool GetKeyDown (string name) { return held.Contains (name) && !before.Contains (name); }
		public static bool GetKeyDown (KeyCode key) { return GetKeyDown (Name (key)); }
		public static bool GetKeyUp (string name) { return !held.Contains (name) && before.Contains (name); }
		public static bool GetKeyUp (KeyCode key) { return GetKeyUp (Name (key)); }

		/// <summary>-1, 0 or 1: "Horizontal" from the left/right arrows and a/d, "Vertical" from the up/down arrows and w/s.</summary>
		public static float GetAxis (string axis)
		{
			bool h = axis == "Horizontal";
			return (GetKey (h ? "d" : "w") || GetKey (h ? "right" : "up") ? 1 : 0) - (GetKey (h ? "a" : "s") || GetKey (h ? "left" : "down") ? 1 : 0);
		}

		static string Name (KeyCode key) { return key.ToString ().ToLowerInvariant (); }
	}
}
