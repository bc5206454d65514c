// Stand-in for part of the Unity engine, run headless: immediate-mode GUI. Nothing is drawn; every
// call is recorded for Headless.Engine.LastGUI.
using System.Collections.Generic;
using Headless;

namespace UnityEngine
{
	/// <summary>
	/// Records every GUI call as a GUICall in calls, with its rect shifted by any open groups and
	/// tagged with the current color, instead of drawing anything as Unity's GUI does. Styles,
	/// scale modes and alpha blending are accepted but never change what is recorded.
	/// </summary>
	public enum TextAnchor
	{
		UpperLeft = 0,
		UpperCenter = 1,
	}

	public enum ScaleMode
	{
		StretchToFill = 0,
	}

	public sealed class GUIStyle
	{
		public int fontSize { internal get; set; }
		public Font font { internal get; set; }
		public TextAnchor alignment { internal get; set; }
	}

	public sealed class GUISkin : Object
	{
		readonly GUIStyle labelStyle = new GUIStyle();

		public GUIStyle label { get { return labelStyle; } }
	}

	public sealed class Event
	{
		internal static readonly Event instance = new Event();

		public static Event current { get { return instance; } }

		// GUI space: pixels from the top left, y down.
		public Vector2 mousePosition { get { return Input.mouse; } }
	}

	public class GUI
	{
		internal static List<GUICall> calls = new List<GUICall>();
		internal static MonoBehaviour owner;		// whose OnGUI is running
		internal static GUISkin theSkin;
		internal static bool clickUsed;
		static readonly Stack<Vector2> groups = new Stack<Vector2>();

		internal static void Reset()
		{
			calls = new List<GUICall>();
			owner = null;
			theSkin = new GUISkin();
			clickUsed = false;
			BeginBehaviour(null);
		}

		// Before each behaviour's OnGUI.
		internal static void BeginBehaviour(MonoBehaviour b)
		{
			owner = b;
			color = Color.white;
			contentColor = Color.white;
			groups.Clear();
		}

		public static int depth { set { if (owner != null) owner.guiDepth = value; } }
		public static Color color { internal get; set; }
		public static Color contentColor { internal get; set; }
		public static GUISkin skin { get { return theSkin; } }

		public static void DrawTexture(Rect position, Texture image) { Record("texture", position, NameOf(image)); }

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
		{
			Record("texture", position, NameOf(image));
		}

		public static void Label(Rect position, string text) { Record("label", position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("label", position, text); }

		// True once per frame, for the first button the mouse was released inside.
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Rect r = Record("button", position, NameOf(image));
			if (clickUsed || !Input.up || !r.Contains(Input.mouse))
				return false;
			clickUsed = true;
			return true;
		}

		public static void Box(Rect position, Texture image) { Record("box", position, NameOf(image)); }

		public static void BeginGroup(Rect position)
		{
			Rect r = Place(position);
			groups.Push(new Vector2(r.x, r.y));
		}

		public static void EndGroup()
		{
			if (groups.Count > 0)
				groups.Pop();
		}

		static Rect Place(Rect r)
		{
			if (groups.Count == 0)
				return r;
			Vector2 o = groups.Peek();
			return new Rect(r.x + o.x, r.y + o.y, r.width, r.height);
		}

		static Rect Record(string kind, Rect position, string text)
		{
			Rect r = Place(position);
			calls.Add(new GUICall { Kind = kind, Rect = r, Text = text, Color = color });
			return r;
		}

		static string NameOf(Object o) { return o ? o.name : null; }
	}
}
