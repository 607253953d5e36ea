// Stand-in for the Unity engine (UnityEngine): Screen, whose size the host sets (default 1280x720).
// Not Unity's code.
namespace UnityEngine
{
	public static class Screen
	{
		public const int DefaultWidth = 1280;
		public const int DefaultHeight = 720;
		public const float DefaultDpi = 160f;

		public static int width { get; private set; } = DefaultWidth;
		public static int height { get; private set; } = DefaultHeight;

		/// <summary>Pixels per inch of the screen.</summary>
		public static float dpi { get; private set; } = DefaultDpi;

		public static bool fullScreen { get; set; } = true;
		public static int sleepTimeout { get; set; }

		internal static void SetSize(int w, int h)
		{
			if (w <= 0 || h <= 0) throw new System.ArgumentException("The screen size must be positive");
			width = w;
			height = h;
		}

		internal static void SetDpi(float value) { dpi = value; }

		internal static void ResetSize()
		{
			width = DefaultWidth;
			height = DefaultHeight;
			dpi = DefaultDpi;
		}
	}

	/// <summary>Never-ending screen dimming setting.</summary>
	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}
}
