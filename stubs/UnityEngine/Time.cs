// Stand-in for the Unity engine (UnityEngine): Time. The clock advances by a fixed step of 1/30 s per
// frame (scaled by timeScale), not by the wall clock, so that a run repeats. Not Unity's code.
namespace UnityEngine
{
	public static class Time
	{
		private static float s_TimeScale = 1f;

		/// <summary>Scaled seconds since the start (advanced at the end of each frame).</summary>
		public static float time { get; private set; }

		/// <summary>Scaled seconds since the level was loaded (the only level: since the start).</summary>
		public static float timeSinceLevelLoad { get; private set; }

		/// <summary>The scaled length of the current frame: Engine.FrameStep * timeScale.</summary>
		public static float deltaTime { get; private set; }

		public static float unscaledDeltaTime { get { return Engine.FrameStep; } }

		public static float fixedDeltaTime { get; set; } = 0.02f;

		/// <summary>Unscaled seconds since the start: frames run * Engine.FrameStep.</summary>
		public static float realtimeSinceStartup { get; private set; }

		/// <summary>The number of frames run so far.</summary>
		public static int frameCount { get; private set; }

		public static float timeScale
		{
			get { return s_TimeScale; }
			set
			{
				if (value < 0f) throw new System.ArgumentException("Time.timeScale can't be negative");
				s_TimeScale = value;
			}
		}

		internal static void BeginFrame()
		{
			deltaTime = Engine.FrameStep * s_TimeScale;
		}

		internal static void EndFrame()
		{
			time += deltaTime;
			timeSinceLevelLoad += deltaTime;
			realtimeSinceStartup += Engine.FrameStep;
			frameCount++;
		}

		internal static void ResetClock()
		{
			time = 0f;
			timeSinceLevelLoad = 0f;
			realtimeSinceStartup = 0f;
			frameCount = 0;
			s_TimeScale = 1f;
			deltaTime = Engine.FrameStep;
		}

		static Time()
		{
			deltaTime = Engine.FrameStep;
		}
	}
}
