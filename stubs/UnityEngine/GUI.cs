// Stand-in for the Unity engine's immediate-mode GUI, standing in for the renderer too: each call
// is recorded in drawn for the frame, in draw order, so that the host can show the frame. A tap
// handed in for the frame goes to the first button whose rect holds it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin { get; } = new GUISkin();

		/// <summary>What the frame drew: Label, DrawTexture or Button, its rect, and its text or texture name.</summary>
		public static readonly List<(string what, Rect position, string content)> drawn = new List<(string what, Rect position, string content)>();

		internal static Vector3? tap;

		public static void Label(Rect position, string text)
		{
			drawn.Add(("Label", position, text));
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add(("DrawTexture", position, image.name));
		}

		/// <summary>Draws the button; true when the frame's tap lies inside it, which uses the tap up.</summary>
		public static bool Button(Rect position, Texture image, string style)
		{
			drawn.Add(("Button", position, image.name));
			if (tap == null || !position.Contains(tap.Value)) return false;
			tap = null;
			return true;
		}
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset padding = new RectOffset();
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
	}
}
