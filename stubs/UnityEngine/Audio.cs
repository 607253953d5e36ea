// Stand-in for the Unity engine (UnityEngine): audio. Nothing is heard: an AudioSource keeps its settings
// and plays its clip in game time (isPlaying until the clip's length has passed, unless it loops).
// Written from the game's calls, not Unity's code.
namespace UnityEngine
{
	/// <summary>A sound: a placeholder with a name and a length in seconds.</summary>
	public class AudioClip : Object
	{
		public const float DefaultLength = 1f;

		public AudioClip()
		{
			length = DefaultLength;
		}

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		public float length { get; set; }
	}

	public class AudioSource : Behaviour, IFrameTicked
	{
		private bool m_Playing;
		private bool m_Paused;

		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool mute;
		public bool playOnAwake = true;

		/// <summary>Seconds into the clip.</summary>
		public float time { get; set; }

		public bool isPlaying { get { return m_Playing && !m_Paused; } }

		/// <summary>How many clips PlayOneShot was given since the source was made.</summary>
		public int oneShotCount { get; private set; }

		public void Play()
		{
			m_Playing = clip != null;
			m_Paused = false;
			time = 0f;
		}

		public void Stop()
		{
			m_Playing = false;
			m_Paused = false;
			time = 0f;
		}

		public void Pause()
		{
			m_Paused = true;
		}

		public void PlayOneShot(AudioClip clip)
		{
			PlayOneShot(clip, 1f);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (clip != null) oneShotCount++;
		}

		internal override void EngineAwake()
		{
			if (playOnAwake && clip != null) Play();
		}

		internal override void CopyEngineState(Component source, System.Func<object, object> remap)
		{
			AudioSource a = (AudioSource)source;
			m_Playing = a.m_Playing;
			m_Paused = a.m_Paused;
			time = a.time;
		}

		void IFrameTicked.FrameTick(float deltaTime)
		{
			if (!isPlaying || clip == null) return;
			time += deltaTime * pitch;
			if (time < clip.length) return;
			if (loop && clip.length > 0f) time %= clip.length;
			else Stop();
		}
	}

	public class AudioListener : Behaviour
	{
		/// <summary>The master volume.</summary>
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}

	/// <summary>A trail behind a moving object (nothing is drawn).</summary>
	public class TrailRenderer : Renderer
	{
		public float time = 5f;
		public float startWidth = 1f;
		public float endWidth = 1f;
		public bool autodestruct;
	}
}
