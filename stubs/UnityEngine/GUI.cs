// Stands in for Unity's engine: the immediate-mode GUI. Nothing is drawn; each call of the frame's
// OnGUI is kept in Calls as text for the host to show. Text is measured with a fixed advance a
// character and a fixed line height.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter
	}

	public class GUIContent
	{
		public string text;
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		const float CharacterAdvance = 8, LineHeight = 16;
		public TextAnchor alignment;
		public bool wordWrap;
		public GUIStyleState normal = new GUIStyleState();

		// Wraps at spaces to the width; a word wider than the width has a line of its own.
		public float CalcHeight(GUIContent content, float width)
		{
			int lines = 1, column = 0;
			foreach (string word in content.text.Split(' '))
			{
				if (wordWrap && column > 0 && (column + 1 + word.Length) * CharacterAdvance > width)
				{
					lines++;
					column = word.Length;
				}
				else
				{
					column += (column > 0 ? 1 : 0) + word.Length;
				}
			}
			return lines * LineHeight;
		}
	}

	public class GUISkin
	{
		public Font font;
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static Color backgroundColor = Color.white;
		public static GUISkin skin = new GUISkin();
		public static readonly List<string> Calls = new List<string>();

		public static void DrawTexture(Rect position, Texture image)
		{
			Record("texture", position, image == null ? "-" : image.name);
		}

		public static void Label(Rect position, GUIContent content, GUIStyle style)
		{
			Record("label", position, content.text);
		}

		// True on the frame the mouse button is released inside the rect, measured from the top.
		public static bool Button(Rect position, GUIContent content, GUIStyle style)
		{
			Record("button", position, content.text);
			Vector3 mouse = Input.mousePosition;
			return Input.GetMouseButtonUp(0) && position.Contains(new Vector2(mouse.x, Screen.height - mouse.y));
		}

		static void Record(string kind, Rect position, string what)
		{
			Calls.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3:0.##}", kind, position, what, color.a));
		}
	}
}
