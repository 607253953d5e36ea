// Stand-in for the Unity engine (UnityEngine): the immediate-mode GUI. Nothing is drawn: every Label,
// DrawTexture, Button and TextField call is recorded for the frame (Engine.GuiRecords); a Button is
// pressed when the frame's click lies in its rect; GUIStyle.CalcSize measures text from the font size.
// Written from the game's calls, not Unity's code.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public enum GuiRecordKind
	{
		Label,
		DrawTexture,
		Button,
		TextField
	}

	/// <summary>One GUI call of a frame.</summary>
	public sealed class GuiRecord
	{
		public GuiRecordKind Kind { get; internal set; }

		/// <summary>The rect in GUI coordinates (origin top left).</summary>
		public Rect Rect { get; internal set; }

		/// <summary>The text of a label, button or text field ("" when it has none).</summary>
		public string Text { get; internal set; }

		/// <summary>The name of the texture drawn (DrawTexture, image button or label, or the style's
		/// background), or null.</summary>
		public string TextureName { get; internal set; }

		public Texture Texture { get; internal set; }

		/// <summary>GUI.depth when the call was made (lower is nearer the front).</summary>
		public int Depth { get; internal set; }

		public GUIStyle Style { get; internal set; }

		/// <summary>For a Button: whether it returned true.</summary>
		public bool Pressed { get; internal set; }

		public override string ToString()
		{
			string what = Text ?? "";
			if (TextureName != null) what = what.Length == 0 ? "[" + TextureName + "]" : what + " [" + TextureName + "]";
			return string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.#},{2:0.#} {3:0.#}x{4:0.#}) depth {5}: {6}",
				Kind, Rect.x, Rect.y, Rect.width, Rect.height, Depth, what);
		}
	}

	public static class GUI
	{
		private static readonly List<GuiRecord> s_Records = new List<GuiRecord>();
		private static List<GuiRecord> s_Building = new List<GuiRecord>();
		private static bool s_HasClick;
		private static Vector2 s_Click;
		private static bool s_ClickUsed;
		private static int s_TextFieldIndex;
		private static int s_FocusedTextField;
		private static GUISkin s_Skin;

		/// <summary>The drawing order of the current script's GUI: lower is nearer the front.</summary>
		public static int depth { get; set; }

		public static Color color { get; set; } = Color.white;
		public static Color backgroundColor { get; set; } = Color.white;
		public static Color contentColor { get; set; } = Color.white;
		public static bool enabled { get; set; } = true;

		public static GUISkin skin
		{
			get { return s_Skin ?? (s_Skin = new GUISkin()); }
			set { s_Skin = value; }
		}

		internal static IReadOnlyList<GuiRecord> Records { get { return s_Records; } }

		// ---------------------------------------------------------------- Label

		public static void Label(Rect position, string text) { Label(position, new GUIContent(text), skin.label); }
		public static void Label(Rect position, string text, GUIStyle style) { Label(position, new GUIContent(text), style); }
		public static void Label(Rect position, Texture image) { Label(position, new GUIContent(image), skin.label); }
		public static void Label(Rect position, Texture image, GUIStyle style) { Label(position, new GUIContent(image), style); }
		public static void Label(Rect position, GUIContent content) { Label(position, content, skin.label); }

		public static void Label(Rect position, GUIContent content, GUIStyle style)
		{
			Record(GuiRecordKind.Label, position, content, style);
		}

		// ---------------------------------------------------------------- DrawTexture

		public static void DrawTexture(Rect position, Texture image)
		{
			DrawTexture(position, image, ScaleMode.StretchToFill, true, 0f);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			DrawTexture(position, image, scaleMode, true, 0f);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
		{
			DrawTexture(position, image, scaleMode, alphaBlend, 0f);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			GuiRecord r = Record(GuiRecordKind.DrawTexture, position, null, null);
			r.Texture = image;
			r.TextureName = TextureName(image);
		}

		// ---------------------------------------------------------------- Button

		public static bool Button(Rect position, string text) { return Button(position, new GUIContent(text), skin.button); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, new GUIContent(text), style); }
		public static bool Button(Rect position, Texture image) { return Button(position, new GUIContent(image), skin.button); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, new GUIContent(image), style); }
		public static bool Button(Rect position, GUIContent content) { return Button(position, content, skin.button); }

		/// <summary>True when this frame's click lies in the rect and no button in front took it.</summary>
		public static bool Button(Rect position, GUIContent content, GUIStyle style)
		{
			GuiRecord r = Record(GuiRecordKind.Button, position, content, style);
			bool pressed = enabled && s_HasClick && !s_ClickUsed && position.Contains(s_Click);
			if (pressed) s_ClickUsed = true;
			r.Pressed = pressed;
			return pressed;
		}

		// ---------------------------------------------------------------- TextField

		public static string TextField(Rect position, string text) { return TextField(position, text, -1, skin.textField); }
		public static string TextField(Rect position, string text, int maxLength) { return TextField(position, text, maxLength, skin.textField); }
		public static string TextField(Rect position, string text, GUIStyle style) { return TextField(position, text, -1, style); }

		/// <summary>Returns the text with what was typed this frame when the field has the keyboard focus
		/// (the field clicked last, else the first one drawn); '\b' deletes the last character.</summary>
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			int index = s_TextFieldIndex++;
			if (s_HasClick && !s_ClickUsed && position.Contains(s_Click))
			{
				s_FocusedTextField = index;
				s_ClickUsed = true;
			}
			string result = text ?? "";
			string typed = Input.TypedText;
			if (enabled && index == s_FocusedTextField && typed.Length > 0)
			{
				foreach (char ch in typed)
				{
					if (ch == '\b')
					{
						if (result.Length > 0) result = result.Substring(0, result.Length - 1);
					}
					else if (ch != '\n' && ch != '\r')
					{
						result += ch;
					}
				}
			}
			if (maxLength >= 0 && result.Length > maxLength) result = result.Substring(0, maxLength);
			Record(GuiRecordKind.TextField, position, new GUIContent(result), style);
			return result;
		}

		// ---------------------------------------------------------------- recording

		private static GuiRecord Record(GuiRecordKind kind, Rect position, GUIContent content, GUIStyle style)
		{
			if (Event.current == null) throw new ArgumentException("You can only call GUI functions from inside OnGUI.");
			GuiRecord r = new GuiRecord
			{
				Kind = kind,
				Rect = position,
				Text = content == null ? "" : content.text ?? "",
				Depth = depth,
				Style = style
			};
			if (content != null && content.image != null)
			{
				r.Texture = content.image;
				r.TextureName = TextureName(content.image);
			}
			else if (style != null && style.normal != null && style.normal.background != null && kind != GuiRecordKind.DrawTexture)
			{
				r.Texture = style.normal.background;
				r.TextureName = TextureName(style.normal.background);
			}
			s_Building.Add(r);
			return r;
		}

		private static string TextureName(Texture t)
		{
			if (ReferenceEquals(t, null)) return "(null)";
			if (t.name.Length > 0) return t.name;
			return string.Format(CultureInfo.InvariantCulture, "{0} {1}x{2}", t.GetType().Name, t.width, t.height);
		}

		internal static void BeginFrame()
		{
			s_Building = new List<GuiRecord>();
			s_HasClick = Input.TryGetFrameClick(out s_Click);
			s_ClickUsed = false;
			s_TextFieldIndex = 0;
			Event.SetCurrent(new Event(EventType.Repaint));
		}

		internal static void BeginScript(int scriptDepth)
		{
			depth = scriptDepth;
			color = Color.white;
			enabled = true;
		}

		internal static void EndFrame()
		{
			Event.SetCurrent(null);
			s_Records.Clear();
			s_Records.AddRange(s_Building);
			if (s_TextFieldIndex > 0 && s_FocusedTextField >= s_TextFieldIndex) s_FocusedTextField = 0;
		}

		internal static void ResetState()
		{
			s_Records.Clear();
			s_Building = new List<GuiRecord>();
			s_HasClick = false;
			s_ClickUsed = false;
			s_TextFieldIndex = 0;
			s_FocusedTextField = 0;
			s_Skin = null;
			depth = 0;
			color = Color.white;
			backgroundColor = Color.white;
			contentColor = Color.white;
			enabled = true;
			Event.SetCurrent(null);
		}
	}

	/// <summary>The GUI event being processed; only set inside OnGUI (always a Repaint here).</summary>
	public sealed class Event
	{
		private static Event s_Current;

		public Event()
		{
			type = EventType.Layout;
		}

		public Event(EventType type)
		{
			this.type = type;
		}

		public static Event current
		{
			get { return s_Current; }
			set { s_Current = value; }
		}

		internal static void SetCurrent(Event e) { s_Current = e; }

		public EventType type { get; set; }

		public Vector2 mousePosition
		{
			get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); }
		}

		public void Use()
		{
			type = EventType.Used;
		}
	}

	[Serializable]
	public class GUIContent
	{
		public string text = "";
		public Texture image;
		public string tooltip = "";

		public GUIContent()
		{
		}

		public GUIContent(string text)
		{
			this.text = text ?? "";
		}

		public GUIContent(Texture image)
		{
			this.image = image;
		}

		public GUIContent(string text, Texture image)
		{
			this.text = text ?? "";
			this.image = image;
		}

		public GUIContent(GUIContent src)
		{
			text = src.text;
			image = src.image;
			tooltip = src.tooltip;
		}

		public static GUIContent none { get { return new GUIContent(""); } }
	}

	[Serializable]
	public class GUIStyleState
	{
		public Color textColor = Color.black;
		public Texture2D background;
	}

	[Serializable]
	public class GUIStyle
	{
		/// <summary>The font size used when neither the style nor its font gives one.</summary>
		public const int DefaultFontSize = 16;

		public string name = "";
		public Font font;
		public int fontSize;
		public FontStyle fontStyle = FontStyle.Normal;
		public TextAnchor alignment = TextAnchor.UpperLeft;
		public TextClipping clipping = TextClipping.Overflow;
		public bool wordWrap;
		public bool richText = true;
		public bool stretchWidth = true;
		public bool stretchHeight;
		public float fixedWidth;
		public float fixedHeight;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public GUIStyleState focused = new GUIStyleState();

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			if (other == null) return;
			name = other.name;
			font = other.font;
			fontSize = other.fontSize;
			fontStyle = other.fontStyle;
			alignment = other.alignment;
			clipping = other.clipping;
			wordWrap = other.wordWrap;
			richText = other.richText;
			stretchWidth = other.stretchWidth;
			stretchHeight = other.stretchHeight;
			fixedWidth = other.fixedWidth;
			fixedHeight = other.fixedHeight;
			normal = CopyState(other.normal);
			hover = CopyState(other.hover);
			active = CopyState(other.active);
			focused = CopyState(other.focused);
		}

		private static GUIStyleState CopyState(GUIStyleState s)
		{
			if (s == null) return new GUIStyleState();
			return new GUIStyleState { textColor = s.textColor, background = s.background };
		}

		public static GUIStyle none { get { return new GUIStyle(); } }

		/// <summary>The size in pixels this style's font gives a character: the style's fontSize, else the
		/// font's, else DefaultFontSize.</summary>
		public int EffectiveFontSize
		{
			get
			{
				if (fontSize > 0) return fontSize;
				if (font != null && font.fontSize > 0) return font.fontSize;
				return DefaultFontSize;
			}
		}

		/// <summary>The size of the content: each character is half the font size wide, each line 1.2 times
		/// the font size high; an image adds its own size.</summary>
		public Vector2 CalcSize(GUIContent content)
		{
			float size = EffectiveFontSize;
			float w = 0f, h = 0f;
			string text = content == null ? "" : content.text ?? "";
			if (text.Length > 0)
			{
				string[] lines = text.Split('\n');
				int longest = 0;
				foreach (string line in lines) longest = Math.Max(longest, line.TrimEnd('\r').Length);
				w = longest * size * 0.5f;
				h = lines.Length * size * 1.2f;
			}
			else
			{
				h = size * 1.2f;
			}
			if (content != null && content.image != null)
			{
				w += content.image.width;
				h = Math.Max(h, content.image.height);
			}
			if (fixedWidth > 0f) w = fixedWidth;
			if (fixedHeight > 0f) h = fixedHeight;
			return new Vector2(w, h);
		}

		/// <summary>The height of the content when wrapped to the given width (when wordWrap is set).</summary>
		public float CalcHeight(GUIContent content, float width)
		{
			Vector2 one = CalcSize(content);
			if (!wordWrap || width <= 0f || one.x <= width) return one.y;
			float lineHeight = EffectiveFontSize * 1.2f;
			return (float)Math.Ceiling(one.x / width) * lineHeight;
		}

		public float lineHeight { get { return EffectiveFontSize * 1.2f; } }
	}

	[Serializable]
	public class GUISkin : ScriptableObject
	{
		public Font font;
		public GUIStyle box = new GUIStyle();
		public GUIStyle label = new GUIStyle();
		public GUIStyle textField = new GUIStyle();
		public GUIStyle textArea = new GUIStyle();
		public GUIStyle button = new GUIStyle();
		public GUIStyle toggle = new GUIStyle();
		public GUIStyle window = new GUIStyle();
	}

	/// <summary>A font: a placeholder that only has a name and a size in pixels.</summary>
	public class Font : Object
	{
		public Font()
		{
			fontSize = GUIStyle.DefaultFontSize;
		}

		public Font(string name)
		{
			this.name = name;
			fontSize = GUIStyle.DefaultFontSize;
		}

		public Font(string name, int size)
		{
			this.name = name;
			fontSize = size;
		}

		/// <summary>The size of the characters in pixels.</summary>
		public int fontSize { get; set; }

		public Material material { get; set; }
	}
}
