// Stand-in for the Unity engine (not Unity itself): immediate-mode GUI. Each pass records what it
// drew, for the host's screen print, and a click the host queued goes to the first button drawn
// under it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class RectOffset
	{
		public int left, right, top, bottom;
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public float fixedHeight;
		public RectOffset padding = new RectOffset();

		// The skin's style of that name, made if the skin lacks it.
		public static implicit operator GUIStyle(string str)
		{
			if (GUI.skin != null)
				foreach (GUIStyle s in GUI.skin.customStyles)
					if (s.name == str)
						return s;
			return new GUIStyle { name = str };
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public static class GUI
	{
		// One call of a pass: a label, box or button.
		public class Drawn
		{
			public Rect rect;
			public string text;
			public string style;
			public bool button;
		}

		public static GUISkin skin;
		private static List<Drawn> pass = new List<Drawn>();
		private static Vector2? click;

		public static List<Drawn> LastPass { get; private set; } = new List<Drawn>();

		// The host's click, given to a pass of its own in the next frame.
		public static void Click(Vector2 point)
		{
			click = point;
		}

		internal static void Clear()
		{
			pass = new List<Drawn>();
			LastPass = new List<Drawn>();
			click = null;
		}

		internal static bool ClickQueued { get { return click.HasValue; } }

		internal static void BeginPass()
		{
			pass = new List<Drawn>();
		}

		internal static void EndPass()
		{
			LastPass = pass;
			click = null;
		}

		private static void Record(Rect rect, string text, GUIStyle style, bool button)
		{
			pass.Add(new Drawn { rect = rect, text = text ?? "", style = style.name, button = button });
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Record(position, text, style, false);
		}

		public static void Label(Rect position, string text)
		{
			Label(position, text, "label");
		}

		public static void Box(Rect position, Texture image)
		{
			Record(position, image != null ? image.name : "", "box", false);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Record(position, text, style, true);
			if (click.HasValue && position.Contains(click.Value))
			{
				click = null;
				return true;
			}
			return false;
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Button(position, image != null ? image.name : "", style);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Button(position, image, "button");
		}
	}
}
