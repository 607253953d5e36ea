// Stand-in for the Unity engine (UnityEngine): textures (Texture2D holds real pixels), shaders, materials,
// meshes, renderers, particle systems, animations, lights, GUI textures and render settings. Nothing is
// drawn: each keeps the values set on it, and animations and particles advance with the frames.
// Written from the game's calls, not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// ==================================================================== textures

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public int anisoLevel { get; set; } = 1;
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; } = TextureWrapMode.Repeat;
	}

	public enum FilterMode
	{
		Point = 0,
		Bilinear = 1,
		Trilinear = 2
	}

	public enum TextureWrapMode
	{
		Repeat = 0,
		Clamp = 1
	}

	/// <summary>A texture with real pixels (row by row from the bottom); a new one is transparent black.</summary>
	public class Texture2D : Texture
	{
		private int m_Width;
		private int m_Height;
		private Color[] m_Pixels;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true)
		{
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			if (width < 0 || height < 0) throw new ArgumentException("Texture2D: negative size");
			m_Width = width;
			m_Height = height;
			m_Pixels = new Color[width * height];
			this.format = format;
			mipmapCount = mipmap ? MipLevels(width, height) : 1;
		}

		public override int width
		{
			get { return m_Width; }
			set { throw new UnityException("Texture2D.width is read-only: use Resize"); }
		}

		public override int height
		{
			get { return m_Height; }
			set { throw new UnityException("Texture2D.height is read-only: use Resize"); }
		}

		public TextureFormat format { get; private set; }
		public int mipmapCount { get; private set; }

		private static int MipLevels(int w, int h)
		{
			int levels = 1;
			while (w > 1 || h > 1)
			{
				w = Math.Max(1, w / 2);
				h = Math.Max(1, h / 2);
				levels++;
			}
			return levels;
		}

		/// <summary>A copy of the pixels of the mip level (level n is the texture halved n times, each pixel
		/// the average of the block it covers).</summary>
		public Color[] GetPixels(int miplevel)
		{
			if (miplevel <= 0) return (Color[])m_Pixels.Clone();
			int mw = Math.Max(1, m_Width >> miplevel), mh = Math.Max(1, m_Height >> miplevel);
			Color[] result = new Color[mw * mh];
			if (m_Width == 0 || m_Height == 0) return result;
			int bw = Math.Max(1, m_Width / mw), bh = Math.Max(1, m_Height / mh);
			for (int y = 0; y < mh; y++)
			{
				for (int x = 0; x < mw; x++)
				{
					Color sum = new Color(0f, 0f, 0f, 0f);
					int n = 0;
					for (int by = 0; by < bh && y * bh + by < m_Height; by++)
					{
						for (int bx = 0; bx < bw && x * bw + bx < m_Width; bx++)
						{
							sum += m_Pixels[(y * bh + by) * m_Width + x * bw + bx];
							n++;
						}
					}
					result[y * mw + x] = n == 0 ? sum : sum / n;
				}
			}
			return result;
		}

		public Color[] GetPixels() { return GetPixels(0); }

		/// <summary>Replaces the pixels of level 0 (other levels are computed from level 0 when read).</summary>
		public void SetPixels(Color[] colors, int miplevel)
		{
			if (colors == null) throw new ArgumentNullException("colors");
			if (miplevel > 0) return;
			if (colors.Length < m_Pixels.Length) throw new ArgumentException("SetPixels: array size must be at least width*height");
			Array.Copy(colors, m_Pixels, m_Pixels.Length);
		}

		public void SetPixels(Color[] colors) { SetPixels(colors, 0); }

		public Color GetPixel(int x, int y)
		{
			if (m_Width == 0 || m_Height == 0) return new Color(0f, 0f, 0f, 0f);
			x = Math.Min(Math.Max(x, 0), m_Width - 1);
			y = Math.Min(Math.Max(y, 0), m_Height - 1);
			return m_Pixels[y * m_Width + x];
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x < 0 || y < 0 || x >= m_Width || y >= m_Height) return;
			m_Pixels[y * m_Width + x] = color;
		}

		/// <summary>Uploads to the GPU in Unity; the pixels are already in place here.</summary>
		public void Apply(bool updateMipmaps)
		{
			if (!updateMipmaps) mipmapCount = Math.Max(mipmapCount, 1);
		}

		public void Apply() { Apply(true); }

		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { Apply(updateMipmaps); }

		/// <summary>Marks the texture as compressed (DXT); the pixels stay readable.</summary>
		public void Compress(bool highQuality)
		{
			format = format == TextureFormat.RGB24 || format == TextureFormat.RGB565 ? TextureFormat.DXT1 : TextureFormat.DXT5;
		}

		/// <summary>Changes the size; the pixels become transparent black.</summary>
		public bool Resize(int width, int height)
		{
			if (width < 0 || height < 0) return false;
			m_Width = width;
			m_Height = height;
			m_Pixels = new Color[width * height];
			return true;
		}

		public bool Resize(int width, int height, TextureFormat format, bool hasMipMap)
		{
			this.format = format;
			mipmapCount = hasMipMap ? MipLevels(width, height) : 1;
			return Resize(width, height);
		}

		/// <summary>Sizes the texture from a PNG or JPEG header (the pixels stay blank); false when the
		/// data is not an image.</summary>
		public bool LoadImage(byte[] data)
		{
			int w, h;
			if (!ImageHeader.TryReadSize(data, out w, out h)) return false;
			Resize(w, h);
			return true;
		}

		internal override Object CloneAsset()
		{
			Texture2D copy = (Texture2D)base.CloneAsset();
			copy.m_Pixels = (Color[])m_Pixels.Clone();
			return copy;
		}
	}

	/// <summary>Reads the size of a PNG or JPEG image from its header.</summary>
	internal static class ImageHeader
	{
		public static bool TryReadSize(byte[] data, out int width, out int height)
		{
			width = 0;
			height = 0;
			if (data == null) return false;
			// PNG: 8-byte signature, then the IHDR chunk: length(4) "IHDR"(4) width(4) height(4), big endian.
			if (data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G'
				&& data[12] == (byte)'I' && data[13] == (byte)'H' && data[14] == (byte)'D' && data[15] == (byte)'R')
			{
				width = BigEndian(data, 16);
				height = BigEndian(data, 20);
				return width > 0 && height > 0;
			}
			// JPEG: walk the segments up to a start-of-frame marker.
			if (data.Length >= 4 && data[0] == 0xFF && data[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < data.Length)
				{
					if (data[i] != 0xFF)
					{
						i++;
						continue;
					}
					byte marker = data[i + 1];
					int length = (data[i + 2] << 8) | data[i + 3];
					bool sof = marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC;
					if (sof)
					{
						height = (data[i + 5] << 8) | data[i + 6];
						width = (data[i + 7] << 8) | data[i + 8];
						return width > 0 && height > 0;
					}
					i += 2 + length;
				}
			}
			return false;
		}

		private static int BigEndian(byte[] d, int i)
		{
			return (d[i] << 24) | (d[i + 1] << 16) | (d[i + 2] << 8) | d[i + 3];
		}
	}

	// ==================================================================== shaders and materials

	/// <summary>A shader: a placeholder that has only its name.</summary>
	public sealed class Shader : Object
	{
		private static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

		private Shader(string name)
		{
			this.name = name;
		}

		/// <summary>The shader of that name (the same object for the same name).</summary>
		public static Shader Find(string name)
		{
			if (name == null) return null;
			Shader s;
			if (!s_Shaders.TryGetValue(name, out s) || s.m_Destroyed)
			{
				s = new Shader(name);
				s_Shaders[name] = s;
			}
			return s;
		}

		internal static void ClearCache() { s_Shaders.Clear(); }
	}

	/// <summary>A material keeps its shader and the colors, textures, offsets and floats set on it.</summary>
	public class Material : Object
	{
		private Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
		private Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
		private Dictionary<string, Vector2> m_Offsets = new Dictionary<string, Vector2>();
		private Dictionary<string, Vector2> m_Scales = new Dictionary<string, Vector2>();
		private Dictionary<string, float> m_Floats = new Dictionary<string, float>();

		public Material(Shader shader)
		{
			this.shader = shader;
			name = shader == null ? "" : shader.name;
		}

		/// <summary>A copy of the material with its shader and properties.</summary>
		public Material(Material source)
		{
			if (source == null) throw new ArgumentNullException("source");
			CopyFrom(source);
			name = source.name;
		}

		private void CopyFrom(Material source)
		{
			shader = source.shader;
			m_Colors = new Dictionary<string, Color>(source.m_Colors);
			m_Textures = new Dictionary<string, Texture>(source.m_Textures);
			m_Offsets = new Dictionary<string, Vector2>(source.m_Offsets);
			m_Scales = new Dictionary<string, Vector2>(source.m_Scales);
			m_Floats = new Dictionary<string, float>(source.m_Floats);
		}

		public Shader shader { get; set; }

		/// <summary>The "_Color" property (white until set).</summary>
		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		/// <summary>The "_MainTex" property.</summary>
		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public Vector2 mainTextureOffset
		{
			get { return GetTextureOffset("_MainTex"); }
			set { SetTextureOffset("_MainTex", value); }
		}

		public Vector2 mainTextureScale
		{
			get { return GetTextureScale("_MainTex"); }
			set { SetTextureScale("_MainTex", value); }
		}

		public void SetColor(string propertyName, Color color) { m_Colors[propertyName] = color; }

		public Color GetColor(string propertyName)
		{
			Color c;
			return m_Colors.TryGetValue(propertyName, out c) ? c : Color.white;
		}

		public void SetTexture(string propertyName, Texture texture) { m_Textures[propertyName] = texture; }

		public Texture GetTexture(string propertyName)
		{
			Texture t;
			return m_Textures.TryGetValue(propertyName, out t) ? t : null;
		}

		public void SetTextureOffset(string propertyName, Vector2 offset) { m_Offsets[propertyName] = offset; }

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 v;
			return m_Offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero;
		}

		public void SetTextureScale(string propertyName, Vector2 scale) { m_Scales[propertyName] = scale; }

		public Vector2 GetTextureScale(string propertyName)
		{
			Vector2 v;
			return m_Scales.TryGetValue(propertyName, out v) ? v : Vector2.one;
		}

		public void SetFloat(string propertyName, float value) { m_Floats[propertyName] = value; }

		public float GetFloat(string propertyName)
		{
			float f;
			return m_Floats.TryGetValue(propertyName, out f) ? f : 0f;
		}

		public bool HasProperty(string propertyName)
		{
			return m_Colors.ContainsKey(propertyName) || m_Textures.ContainsKey(propertyName) || m_Offsets.ContainsKey(propertyName)
				|| m_Scales.ContainsKey(propertyName) || m_Floats.ContainsKey(propertyName);
		}

		internal override Object CloneAsset()
		{
			Material copy = (Material)base.CloneAsset();
			copy.CopyFrom(this);
			return copy;
		}
	}

	// ==================================================================== meshes

	public class Mesh : Object
	{
		private Vector3[] m_Vertices = new Vector3[0];

		/// <summary>A copy of the vertex positions (empty for a placeholder mesh).</summary>
		public Vector3[] vertices
		{
			get { return (Vector3[])m_Vertices.Clone(); }
			set { m_Vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
		}

		public int vertexCount { get { return m_Vertices.Length; } }

		public Bounds bounds
		{
			get
			{
				if (m_Vertices.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
				Bounds b = new Bounds(m_Vertices[0], Vector3.zero);
				foreach (Vector3 v in m_Vertices) b.Encapsulate(v);
				return b;
			}
		}

		public void RecalculateBounds()
		{
		}

		internal override Object CloneAsset()
		{
			Mesh copy = (Mesh)base.CloneAsset();
			copy.m_Vertices = (Vector3[])m_Vertices.Clone();
			return copy;
		}
	}

	public class MeshFilter : Component
	{
		private Mesh m_Mesh;

		public Mesh sharedMesh;

		/// <summary>The filter's own copy of the shared mesh (made at the first read; a blank mesh when
		/// there is none).</summary>
		public Mesh mesh
		{
			get
			{
				if (m_Mesh == null)
				{
					m_Mesh = sharedMesh != null ? (Mesh)sharedMesh.CloneAsset() : new Mesh();
					if (sharedMesh != null) m_Mesh.name = sharedMesh.name + " Instance";
				}
				return m_Mesh;
			}
			set
			{
				m_Mesh = value;
				sharedMesh = value;
			}
		}

		internal override void CopyEngineState(Component source, Func<object, object> remap)
		{
			m_Mesh = ((MeshFilter)source).m_Mesh;
		}
	}

	// ==================================================================== renderers

	public class Renderer : Component
	{
		private Material[] m_Materials;
		private readonly HashSet<Material> m_Owned = new HashSet<Material>();

		public bool enabled = true;
		public bool castShadows;
		public bool receiveShadows;

		protected Renderer()
		{
			m_Materials = new Material[] { new Material(Shader.Find("Diffuse")) { name = "Default-Material" } };
		}

		public bool isVisible { get { return enabled && gameObject != null && gameObject.activeInHierarchy; } }

		public Material sharedMaterial
		{
			get { return m_Materials.Length == 0 ? null : m_Materials[0]; }
			set
			{
				if (m_Materials.Length == 0) m_Materials = new Material[1];
				m_Materials[0] = value;
			}
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])m_Materials.Clone(); }
			set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
		}

		/// <summary>The renderer's own copy of its first material (copied at the first read).</summary>
		public Material material
		{
			get
			{
				if (m_Materials.Length == 0) return null;
				m_Materials[0] = Own(m_Materials[0]);
				return m_Materials[0];
			}
			set
			{
				if (m_Materials.Length == 0) m_Materials = new Material[1];
				m_Materials[0] = value;
				if (value != null) m_Owned.Add(value);
			}
		}

		/// <summary>A new array holding the renderer's own copies of its materials.</summary>
		public Material[] materials
		{
			get
			{
				for (int i = 0; i < m_Materials.Length; i++) m_Materials[i] = Own(m_Materials[i]);
				return (Material[])m_Materials.Clone();
			}
			set
			{
				m_Materials = value == null ? new Material[0] : (Material[])value.Clone();
				foreach (Material m in m_Materials)
				{
					if (m != null) m_Owned.Add(m);
				}
			}
		}

		internal override void CopyEngineState(Component source, Func<object, object> remap)
		{
			m_Materials = (Material[])((Renderer)source).m_Materials.Clone();
		}

		private Material Own(Material m)
		{
			if (m == null || m_Owned.Contains(m)) return m;
			Material copy = new Material(m);
			copy.name = m.name + " (Instance)";
			m_Owned.Add(copy);
			return copy;
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh;
	}

	// ==================================================================== particles

	/// <summary>Particles live for their lifetime, move with their velocity, and are emitted at the
	/// emission rate while the system plays and emission is on.</summary>
	public class ParticleSystem : Component, IFrameTicked
	{
		public struct Particle
		{
			public Vector3 position;
			public Vector3 velocity;
			public float lifetime;
			public float startLifetime;
			public float size;
			public float rotation;
			public Color32 color;
		}

		private readonly List<Particle> m_Particles = new List<Particle>();
		private float m_EmitCarry;
		private bool m_Playing;

		public bool enableEmission = true;
		public float emissionRate = 10f;
		public float startLifetime = 5f;
		public float startSpeed = 5f;
		public float startSize = 1f;
		public Color startColor = Color.white;
		public bool playOnAwake = true;
		public bool loop = true;
		public int maxParticles = 1000;

		public int particleCount { get { return m_Particles.Count; } }
		public bool isPlaying { get { return m_Playing; } }
		public bool isStopped { get { return !m_Playing && m_Particles.Count == 0; } }

		internal override void EngineAwake()
		{
			if (playOnAwake) m_Playing = true;
		}

		internal override void CopyEngineState(Component source, Func<object, object> remap)
		{
			ParticleSystem ps = (ParticleSystem)source;
			m_Particles.Clear();
			m_Particles.AddRange(ps.m_Particles);
			m_Playing = ps.m_Playing;
		}

		public void Play() { m_Playing = true; }

		public void Stop() { m_Playing = false; }

		public void Pause() { m_Playing = false; }

		public void Clear() { m_Particles.Clear(); }

		/// <summary>True while it plays or still has living particles.</summary>
		public bool IsAlive() { return m_Playing || m_Particles.Count > 0; }

		public bool IsAlive(bool withChildren) { return IsAlive(); }

		/// <summary>Emits count particles at the system's position at once.</summary>
		public void Emit(int count)
		{
			for (int i = 0; i < count && m_Particles.Count < maxParticles; i++) m_Particles.Add(NewParticle());
		}

		private Particle NewParticle()
		{
			Vector3 dir = transform == null ? Vector3.up : transform.rotation * Vector3.forward;
			return new Particle
			{
				position = transform == null ? Vector3.zero : transform.position,
				velocity = dir * startSpeed,
				lifetime = startLifetime,
				startLifetime = startLifetime,
				size = startSize,
				color = startColor
			};
		}

		/// <summary>Copies the living particles into the array; returns how many were copied.</summary>
		public int GetParticles(Particle[] particles)
		{
			int n = Math.Min(particles.Length, m_Particles.Count);
			for (int i = 0; i < n; i++) particles[i] = m_Particles[i];
			return n;
		}

		/// <summary>Replaces the particles with the first size ones of the array.</summary>
		public void SetParticles(Particle[] particles, int size)
		{
			m_Particles.Clear();
			for (int i = 0; i < size && i < particles.Length; i++)
			{
				if (particles[i].lifetime > 0f) m_Particles.Add(particles[i]);
			}
		}

		void IFrameTicked.FrameTick(float deltaTime)
		{
			for (int i = m_Particles.Count - 1; i >= 0; i--)
			{
				Particle p = m_Particles[i];
				p.lifetime -= deltaTime;
				p.position += p.velocity * deltaTime;
				if (p.lifetime <= 0f) m_Particles.RemoveAt(i);
				else m_Particles[i] = p;
			}
			if (m_Playing && enableEmission && emissionRate > 0f)
			{
				m_EmitCarry += emissionRate * deltaTime;
				int n = (int)m_EmitCarry;
				m_EmitCarry -= n;
				Emit(n);
			}
		}
	}

	/// <summary>A color with byte channels.</summary>
	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color32(Color c)
		{
			return new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));
		}

		public static implicit operator Color(Color32 c)
		{
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}

		private static byte ToByte(float f) { return (byte)Math.Round(Mathf.Clamp01(f) * 255f); }
	}

	// ==================================================================== animation

	/// <summary>The playing state of one clip: its time advances by speed while it plays.</summary>
	public sealed class AnimationState
	{
		internal AnimationState(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		public string name { get; set; }
		public float speed { get; set; } = 1f;
		public float time { get; set; }
		public float weight { get; set; }
		public bool enabled { get; set; }
		public WrapMode wrapMode { get; set; } = WrapMode.Default;
		public int layer { get; set; }
		public AnimationBlendMode blendMode { get; set; }

		/// <summary>The clip's length in seconds.</summary>
		public float length { get; internal set; }

		public float normalizedTime
		{
			get { return length > 0f ? time / length : 0f; }
			set { time = value * length; }
		}

		public float normalizedSpeed
		{
			get { return length > 0f ? speed / length : 0f; }
			set { speed = value * length; }
		}
	}

	/// <summary>Plays named clips. Every clip name asked for exists, as a blank clip of DefaultClipLength
	/// seconds unless SetClipLength gives it another length.</summary>
	public class Animation : Behaviour, IFrameTicked
	{
		public const float DefaultClipLength = 1f;

		private readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
		private readonly List<string> m_Order = new List<string>();
		private readonly Queue<string> m_Queue = new Queue<string>();

		public WrapMode wrapMode = WrapMode.Default;
		public bool playAutomatically = true;
		public string clipName = "";

		public AnimationState this[string name] { get { return GetState(name); } }

		private AnimationState GetState(string name)
		{
			if (name == null) return null;
			AnimationState s;
			if (!m_States.TryGetValue(name, out s))
			{
				s = new AnimationState(name, DefaultClipLength);
				m_States[name] = s;
				m_Order.Add(name);
			}
			return s;
		}

		/// <summary>Gives the named clip a length in seconds (the scene or prefab builder's part).</summary>
		public void SetClipLength(string name, float length) { GetState(name).length = length; }

		public int GetClipCount() { return m_States.Count; }

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in m_States.Values)
				{
					if (s.enabled) return true;
				}
				return false;
			}
		}

		public bool IsPlaying(string name)
		{
			AnimationState s;
			return name != null && m_States.TryGetValue(name, out s) && s.enabled;
		}

		/// <summary>Plays the clip from its start and stops the others.</summary>
		public bool Play(string animation)
		{
			if (animation == null) return false;
			foreach (AnimationState other in m_States.Values)
			{
				other.enabled = false;
				other.weight = 0f;
			}
			m_Queue.Clear();
			AnimationState s = GetState(animation);
			s.time = 0f;
			s.enabled = true;
			s.weight = 1f;
			return true;
		}

		public bool Play(string animation, PlayMode mode) { return Play(animation); }

		public bool Play()
		{
			string first = clipName.Length > 0 ? clipName : (m_Order.Count > 0 ? m_Order[0] : null);
			return first != null && Play(first);
		}

		/// <summary>Switches to the clip (from its start when it was not playing); the blend is instant here.</summary>
		public void CrossFade(string animation, float fadeLength)
		{
			if (animation == null) return;
			AnimationState s = GetState(animation);
			bool wasPlaying = s.enabled;
			foreach (AnimationState other in m_States.Values)
			{
				if (!ReferenceEquals(other, s))
				{
					other.enabled = false;
					other.weight = 0f;
				}
			}
			m_Queue.Clear();
			if (!wasPlaying) s.time = 0f;
			s.enabled = true;
			s.weight = 1f;
		}

		public void CrossFade(string animation) { CrossFade(animation, 0.3f); }

		public void Blend(string animation, float targetWeight, float fadeLength)
		{
			AnimationState s = GetState(animation);
			s.enabled = targetWeight > 0f;
			s.weight = targetWeight;
		}

		/// <summary>Plays the clip once the ones playing now have finished (at once when none plays).</summary>
		public AnimationState PlayQueued(string animation)
		{
			AnimationState s = GetState(animation);
			if (!isPlaying) Play(animation);
			else m_Queue.Enqueue(animation);
			return s;
		}

		public AnimationState PlayQueued(string animation, QueueMode queue)
		{
			if (queue == QueueMode.PlayNow)
			{
				Play(animation);
				return GetState(animation);
			}
			return PlayQueued(animation);
		}

		public AnimationState CrossFadeQueued(string animation, float fadeLength) { return PlayQueued(animation); }

		public void Stop()
		{
			foreach (AnimationState s in m_States.Values)
			{
				s.enabled = false;
				s.time = 0f;
			}
			m_Queue.Clear();
		}

		public void Stop(string name)
		{
			AnimationState s;
			if (name != null && m_States.TryGetValue(name, out s))
			{
				s.enabled = false;
				s.time = 0f;
			}
		}

		public void Rewind(string name) { GetState(name).time = 0f; }

		public void Sample()
		{
		}

		internal override void EngineAwake()
		{
			if (playAutomatically && clipName.Length > 0) Play(clipName);
		}

		internal override void CopyEngineState(Component source, Func<object, object> remap)
		{
			Animation a = (Animation)source;
			foreach (string n in a.m_Order)
			{
				AnimationState src = a.m_States[n];
				AnimationState s = GetState(n);
				s.length = src.length;
				s.speed = src.speed;
				s.time = src.time;
				s.weight = src.weight;
				s.enabled = src.enabled;
				s.wrapMode = src.wrapMode;
				s.layer = src.layer;
				s.blendMode = src.blendMode;
			}
		}

		void IFrameTicked.FrameTick(float deltaTime)
		{
			bool anyEnded = false;
			foreach (string n in m_Order)
			{
				AnimationState s = m_States[n];
				if (!s.enabled) continue;
				s.time += deltaTime * s.speed;
				WrapMode mode = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
				bool ended = s.length > 0f && (s.speed >= 0f ? s.time >= s.length : s.time <= 0f);
				if (!ended) continue;
				if (mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever)
				{
					if (mode == WrapMode.ClampForever) s.time = s.speed >= 0f ? s.length : 0f;
					continue;
				}
				// Once / Default: the clip stops and rewinds.
				s.enabled = false;
				s.time = 0f;
				s.weight = 0f;
				anyEnded = true;
			}
			if (anyEnded && !isPlaying && m_Queue.Count > 0)
			{
				string next = m_Queue.Dequeue();
				AnimationState s = GetState(next);
				s.time = 0f;
				s.enabled = true;
				s.weight = 1f;
			}
		}
	}

	// ==================================================================== lights, GUI textures, render settings

	public enum LightType
	{
		Spot = 0,
		Directional = 1,
		Point = 2
	}

	public class Light : Behaviour
	{
		public LightType type = LightType.Point;
		public Color color = Color.white;
		public float intensity = 1f;
		public float range = 10f;
		public float spotAngle = 30f;
	}

	public class GUIElement : Behaviour
	{
	}

	/// <summary>A texture drawn on the screen by Unity 4's GUI layer (not drawn here).</summary>
	public class GUITexture : GUIElement
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;
		public Rect pixelInset;
	}

	public static class RenderSettings
	{
		public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
		public static bool fog { get; set; }
		public static Color fogColor { get; set; } = Color.gray;

		internal static void ResetState()
		{
			ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
			fog = false;
			fogColor = Color.gray;
		}
	}
}
