// Stand-in of the Unity engine (not Unity itself): immediate-mode GUI. Nothing is drawn; every
// call of a frame is recorded so the host can show it, and a click of the frame makes the button
// under it (or the one the host targets by name) return true.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyle() { }
		public GUIStyle(string name) { this.name = name; }
	}

	public class GUISkin : Object
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
		public GUIStyle GetStyle(string styleName) =>
			styles.TryGetValue(styleName, out var s) ? s : styles[styleName] = new GUIStyle(styleName);
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		/// <summary>One recorded call: kind is label, button, texture, window or field.</summary>
		public sealed class Entry
		{
			public string Kind, Style, Text, Texture;
			public Rect Rect;
			public override string ToString() => $"{Kind} {string.Join(" ", new[] { Style, Text, Texture }.Where(s => !string.IsNullOrEmpty(s)).Select(s => "'" + s + "'"))} {Rect}";
			public bool Is(string name) => name == Style || name == Text || name == Texture;
		}

		public static GUISkin skin = new GUISkin();
		public static List<Entry> LastFrame { get; private set; } = new List<Entry>();
		static List<Entry> frame = new List<Entry>();
		static readonly Stack<(Vector2 origin, Rect clip)> areas = new Stack<(Vector2, Rect)>();
		static Vector2 origin;
		static Rect clip;
		static Vector2? click;
		static string target;
		static int targetIndex, seen;
		static string typed;

		internal static void Reset() { LastFrame = new List<Entry>(); frame = new List<Entry>(); click = null; target = null; typed = null; skin = new GUISkin(); }

		/// <summary>Host: a click at a GUI point (y down from the top) in the next frame.</summary>
		public static void Click(float x, float y) { click = new Vector2(x, y); target = null; }
		/// <summary>Host: click the k-th button (from 1) of the last frame named by style, text or texture.</summary>
		public static bool Press(string name, int k)
		{
			var b = LastFrame.Where(e => e.Kind == "button" && e.Is(name)).Skip(k - 1).FirstOrDefault();
			if (b == null) return false;
			float x = b.Rect.x + b.Rect.width / 2, y = b.Rect.y + b.Rect.height / 2;
			Input.Click(x, Screen.height - y, 0);
			click = new Vector2(x, y);
			target = name; targetIndex = k;
			return true;
		}
		/// <summary>Host: text typed into the next text field drawn.</summary>
		public static void Type(string text) => typed = text;

		internal static void BeginFrame()
		{
			frame = new List<Entry>();
			areas.Clear();
			origin = Vector2.zero;
			clip = new Rect(0, 0, Screen.width, Screen.height);
			seen = 0;
		}
		internal static void EndFrame() { LastFrame = frame; click = null; target = null; }

		static Rect Place(Rect r) => new Rect(r.x + origin.x, r.y + origin.y, r.width, r.height);
		static Entry Record(string kind, Rect r, GUIStyle style, string text, Texture tex)
		{
			var e = new Entry { Kind = kind, Rect = Place(r), Style = style?.name, Text = text, Texture = tex?.name };
			frame.Add(e);
			return e;
		}
		static bool Hit(Entry e)
		{
			if (click == null) return false;
			bool hit;
			// A pressed button is found by name, but like a click it reaches nothing clipped away.
			if (target != null) hit = e.Is(target) && ++seen == targetIndex && clip.Contains(click.Value);
			else hit = e.Rect.Contains(click.Value) && clip.Contains(click.Value);
			if (hit) click = null;
			return hit;
		}

		public static void DrawTexture(Rect position, Texture image) => Record("texture", position, null, null, image);
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => DrawTexture(position, image);
		public static void Label(Rect position, string text) => Record("label", position, null, text, null);
		public static void Label(Rect position, string text, GUIStyle style) => Record("label", position, style, text, null);
		public static void Label(Rect position, Texture image) => Record("label", position, null, null, image);
		public static bool Button(Rect position, string text) => Hit(Record("button", position, null, text, null));
		public static bool Button(Rect position, string text, GUIStyle style) => Hit(Record("button", position, style, text, null));
		public static bool Button(Rect position, Texture image) => Hit(Record("button", position, null, null, image));
		public static bool Button(Rect position, Texture image, GUIStyle style) => Hit(Record("button", position, style, null, image));

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) => Window(id, clientRect, func, text, null);
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			Record("window", clientRect, style, text, null);
			Push(new Vector2(clientRect.x, clientRect.y), clientRect);
			try { func(id); }
			finally { Pop(); }
			return clientRect;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			// The contents are laid out in viewRect's coordinates: its top-left shows at position's.
			// As in Unity, the scroll position stays within the contents: 0 up to how far viewRect outgrows position.
			scrollPosition = new Vector2(Math.Clamp(scrollPosition.x, 0, Math.Max(0, viewRect.width - position.width)),
				Math.Clamp(scrollPosition.y, 0, Math.Max(0, viewRect.height - position.height)));
			Push(new Vector2(position.x - scrollPosition.x - viewRect.x, position.y - scrollPosition.y - viewRect.y), position);
			return scrollPosition;
		}
		public static void EndScrollView() => Pop();

		static void Push(Vector2 offset, Rect area)
		{
			areas.Push((origin, clip));
			var abs = Place(area);
			origin = new Vector2(origin.x + offset.x, origin.y + offset.y);
			clip = abs;
		}
		static void Pop() { if (areas.Count > 0) (origin, clip) = areas.Pop(); }

		public static int Toolbar(Rect position, int selected, string[] texts)
		{
			var e = Record("toolbar", position, null, string.Join("|", texts), null);
			if (click is Vector2 c && target == null && e.Rect.Contains(c))
			{
				click = null;
				return Math.Min(texts.Length - 1, (int)((c.x - e.Rect.x) / (e.Rect.width / texts.Length)));
			}
			return selected;
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			Record("field", position, null, text, null);
			if (typed == null) return text;
			var t = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
			typed = null;
			return t;
		}
	}
}
