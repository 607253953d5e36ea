// Stand-in for the Unity engine (UnityEngine): Input. The host sets the state for each frame through
// Engine (mouse, touches, keys, axes, buttons, typed text); one-frame events clear after the frame.
// The mouse acts as touch: while button 0 is held (and in the frame it goes up) it is also touch 0.
// Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public int tapCount;
		public TouchPhase phase;

		public Touch(int fingerId, Vector2 position, TouchPhase phase)
		{
			this.fingerId = fingerId;
			this.position = position;
			this.phase = phase;
			deltaPosition = Vector2.zero;
			deltaTime = 0f;
			tapCount = 1;
		}
	}

	public static class Input
	{
		private const int MouseButtons = 3;

		private static Vector3 s_MousePosition;
		private static readonly bool[] s_MouseHeld = new bool[MouseButtons];      // as set by the host
		private static readonly bool[] s_MousePrev = new bool[MouseButtons];      // state of the last frame
		private static readonly bool[] s_MouseQueuedTap = new bool[MouseButtons];
		private static Touch[] s_Touches = new Touch[0];
		private static Touch[] s_FrameTouches = new Touch[0];	// s_Touches and the mouse's touch, for this frame
		private static Vector3 s_MousePrevPosition;
		private static readonly HashSet<KeyCode> s_KeysHeld = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> s_KeysPrev = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> s_KeysPressed = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> s_KeysPressedPrev = new HashSet<KeyCode>();
		private static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
		private static readonly HashSet<string> s_ButtonsHeld = new HashSet<string>();
		private static readonly HashSet<string> s_ButtonsPrev = new HashSet<string>();
		private static string s_TypedText = "";

		// The mouse state seen by the scripts during a frame, computed at the frame's start from what the
		// host set since the last frame.
		private static readonly bool[] s_FrameDown = new bool[MouseButtons];
		private static readonly bool[] s_FrameHeld = new bool[MouseButtons];
		private static readonly bool[] s_FrameUp = new bool[MouseButtons];

		/// <summary>The mouse position in screen pixels, origin bottom left.</summary>
		public static Vector3 mousePosition { get { return s_MousePosition; } }

		public static bool GetMouseButton(int button)
		{
			return Valid(button) && s_FrameHeld[button];
		}

		public static bool GetMouseButtonDown(int button)
		{
			return Valid(button) && s_FrameDown[button];
		}

		public static bool GetMouseButtonUp(int button)
		{
			return Valid(button) && s_FrameUp[button];
		}

		private static bool Valid(int button) { return button >= 0 && button < MouseButtons; }

		public static int touchCount { get { return s_FrameTouches.Length; } }

		public static Touch[] touches { get { return (Touch[])s_FrameTouches.Clone(); } }

		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= s_FrameTouches.Length) throw new UnityException("Index out of bounds.");
			return s_FrameTouches[index];
		}

		public static bool multiTouchEnabled { get; set; } = true;

		public static bool GetKeyDown(KeyCode key)
		{
			return s_KeysPressed.Contains(key) || (s_KeysHeld.Contains(key) && !s_KeysPrev.Contains(key));
		}

		public static bool GetKey(KeyCode key)
		{
			return s_KeysHeld.Contains(key) || s_KeysPressed.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return s_KeysPressedPrev.Contains(key) || (!s_KeysHeld.Contains(key) && s_KeysPrev.Contains(key));
		}

		public static bool anyKeyDown
		{
			get
			{
					if (s_KeysPressed.Count > 0) return true;
				foreach (KeyCode k in s_KeysHeld) if (!s_KeysPrev.Contains(k)) return true;
				for (int i = 0; i < MouseButtons; i++) if (s_FrameDown[i]) return true;
				return false;
			}
		}

		/// <summary>The value set by the host for the axis (0 when never set).</summary>
		public static float GetAxisRaw(string axisName)
		{
			float v;
			return s_Axes.TryGetValue(axisName, out v) ? v : 0f;
		}

		public static float GetAxis(string axisName) { return GetAxisRaw(axisName); }

		public static bool GetButton(string buttonName) { return s_ButtonsHeld.Contains(buttonName); }

		public static bool GetButtonDown(string buttonName)
		{
			return s_ButtonsHeld.Contains(buttonName) && !s_ButtonsPrev.Contains(buttonName);
		}

		public static bool GetButtonUp(string buttonName)
		{
			return !s_ButtonsHeld.Contains(buttonName) && s_ButtonsPrev.Contains(buttonName);
		}

		/// <summary>The text typed in this frame.</summary>
		public static string inputString { get { return s_TypedText.Replace("\b", ""); } }

		// ---------------------------------------------------------------- engine side

		internal static string TypedText { get { return s_TypedText; } }

		/// <summary>A click for the GUI this frame: mouse button 0 went down (or a touch began), in GUI
		/// coordinates (origin top left).</summary>
		internal static bool TryGetFrameClick(out Vector2 guiPoint)
		{
			if (s_FrameDown[0])
			{
				guiPoint = new Vector2(s_MousePosition.x, Screen.height - s_MousePosition.y);
				return true;
			}
			foreach (Touch t in s_Touches)
			{
				if (t.phase == TouchPhase.Began)
				{
					guiPoint = new Vector2(t.position.x, Screen.height - t.position.y);
					return true;
				}
			}
			guiPoint = Vector2.zero;
			return false;
		}

		internal static void BeginFrame()
		{
			for (int i = 0; i < MouseButtons; i++)
			{
				bool held = s_MouseHeld[i] || s_MouseQueuedTap[i];
				s_FrameHeld[i] = held;
				s_FrameDown[i] = held && !s_MousePrev[i];
				s_FrameUp[i] = !held && s_MousePrev[i];
			}
			List<Touch> frame = new List<Touch>(s_Touches);
			if (s_FrameHeld[0] || s_FrameUp[0])
			{
				TouchPhase phase = s_FrameDown[0] ? TouchPhase.Began : s_FrameUp[0] ? TouchPhase.Ended
					: s_MousePosition != s_MousePrevPosition ? TouchPhase.Moved : TouchPhase.Stationary;
				Touch t = new Touch(0, new Vector2(s_MousePosition.x, s_MousePosition.y), phase);
				if (!s_FrameDown[0]) t.deltaPosition = new Vector2(s_MousePosition.x - s_MousePrevPosition.x, s_MousePosition.y - s_MousePrevPosition.y);
				frame.Add(t);
			}
			s_FrameTouches = frame.ToArray();
			s_MousePrevPosition = s_MousePosition;
		}

		internal static void SetMousePosition(Vector3 p) { s_MousePosition = p; }

		internal static void SetMouseButton(int button, bool held)
		{
			if (Valid(button)) s_MouseHeld[button] = held;
		}

		internal static void QueueTap(int button)
		{
			if (!Valid(button)) return;
			s_MouseQueuedTap[button] = true;
		}

		internal static void SetTouches(Touch[] touches) { s_Touches = touches == null ? new Touch[0] : (Touch[])touches.Clone(); }

		internal static void QueueKeyPress(KeyCode key) { s_KeysPressed.Add(key); }

		internal static void SetKey(KeyCode key, bool held)
		{
			if (held) s_KeysHeld.Add(key);
			else s_KeysHeld.Remove(key);
		}

		internal static void SetAxis(string name, float value) { s_Axes[name] = value; }

		internal static void SetButton(string name, bool held)
		{
			if (held) s_ButtonsHeld.Add(name);
			else s_ButtonsHeld.Remove(name);
		}

		internal static void QueueTypedText(string text) { s_TypedText += text ?? ""; }

		/// <summary>Called after each frame: what was held becomes the previous state; one-frame events end.</summary>
		internal static void EndFrame()
		{
			for (int i = 0; i < MouseButtons; i++)
			{
				s_MousePrev[i] = s_FrameHeld[i];
				if (s_MouseQueuedTap[i])
				{
					// A tap is held for one frame and released in the next.
					s_MouseQueuedTap[i] = false;
				}
			}
			s_KeysPrev.Clear();
			s_KeysPrev.UnionWith(s_KeysHeld);
			s_KeysPressedPrev.Clear();
			s_KeysPressedPrev.UnionWith(s_KeysPressed);
			s_KeysPressed.Clear();
			s_ButtonsPrev.Clear();
			s_ButtonsPrev.UnionWith(s_ButtonsHeld);
			s_TypedText = "";
			for (int i = 0; i < s_Touches.Length; i++)
			{
				if (s_Touches[i].phase == TouchPhase.Began) s_Touches[i].phase = TouchPhase.Stationary;
			}
			s_Touches = System.Array.FindAll(s_Touches, t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled);
		}

		internal static void ResetState()
		{
			s_MousePosition = Vector3.zero;
			for (int i = 0; i < MouseButtons; i++)
			{
				s_MouseHeld[i] = false;
				s_MousePrev[i] = false;
				s_MouseQueuedTap[i] = false;
				s_FrameHeld[i] = false;
				s_FrameDown[i] = false;
				s_FrameUp[i] = false;
			}
			s_Touches = new Touch[0];
			s_FrameTouches = new Touch[0];
			s_MousePrevPosition = Vector3.zero;
			s_KeysHeld.Clear();
			s_KeysPrev.Clear();
			s_KeysPressed.Clear();
			s_KeysPressedPrev.Clear();
			s_Axes.Clear();
			s_ButtonsHeld.Clear();
			s_ButtonsPrev.Clear();
			s_TypedText = "";
		}
	}
}
