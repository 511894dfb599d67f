// Stand-in for the Unity engine: immediate-mode GUI on a 1280x800 screen. Each control drawn is recorded for the
// host; a click goes to the first button drawn under it.
using System;

namespace UnityEngine
{
	public struct DrawnControl
	{
		public string kind;
		public Rect rect;
		public string text;
		public override string ToString ()
		{
			return string.Format ("{0} ({1}, {2}, {3}, {4}) {5}", kind, rect.x, rect.y, rect.width, rect.height, text);
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState ();
	}

	public static class GUI
	{
		internal static Vector2? click;
		internal static Vector2? hold;
		internal static bool taken;

		static void Draw (string kind, Rect r, string text) { Engine.drawn.Add (new DrawnControl { kind = kind, rect = r, text = text }); }
		static string Name (Texture t) { return t == null ? "" : t.name; }

		/// <summary>True when this frame's click lies in the button and no button drawn before it took it.</summary>
		public static bool Button (Rect r, string text)
		{
			Draw ("Button", r, text);
			if (taken || click == null || !r.Contains (click.Value))
				return false;
			return taken = true;
		}
		public static bool Button (Rect r, string text, GUIStyle style) { return Button (r, text); }
		public static bool Button (Rect r, Texture image, GUIStyle style) { return Button (r, Name (image)); }

		/// <summary>True while the mouse is held in the button.</summary>
		public static bool RepeatButton (Rect r, string text)
		{
			Draw ("RepeatButton", r, text);
			return hold != null && r.Contains (hold.Value);
		}
		public static bool RepeatButton (Rect r, Texture image, GUIStyle style) { return RepeatButton (r, Name (image)); }

		public static void Label (Rect r, string text) { Draw ("Label", r, text); }
		public static void Label (Rect r, string text, GUIStyle style) { Draw ("Label", r, text); }
		public static void Label (Rect r, Texture image) { Draw ("Label", r, Name (image)); }
		public static void Box (Rect r, string text) { Draw ("Box", r, text); }
		public static string TextArea (Rect r, string text) { Draw ("TextArea", r, text); return text; }

		public static void DrawTexture (Rect r, Texture image)
		{
			if (image == null)
				throw new ArgumentNullException ("image");
			Draw ("Texture", r, image.name);
		}
	}
}
