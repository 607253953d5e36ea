// Stand-in for the Unity engine (UnityEngine): WWW, which really fetches http(s):// URLs (HttpClient) and
// file:// URLs or plain paths (the file system) in the background. Reading isDone, error, text, bytes or
// texture waits for the fetch to end (at most Timeout), so that a run does not depend on the network's speed.
// Not Unity's code.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWW : IDisposable
	{
		private static HttpClient s_Client;
		private static TimeSpan s_Timeout = TimeSpan.FromSeconds(10);

		private readonly Task m_Task;
		private byte[] m_Bytes;
		private string m_Error;
		private Texture2D m_Texture;

		/// <summary>The longest a fetch may take before it fails with a timeout error (default 10 s).</summary>
		public static TimeSpan Timeout
		{
			get { return s_Timeout; }
			set
			{
				s_Timeout = value;
				s_Client = null;
			}
		}

		public WWW(string url)
		{
			this.url = url;
			m_Task = Task.Run(() => Fetch(url));
		}

		public string url { get; private set; }

		private void Fetch(string address)
		{
			try
			{
				if (string.IsNullOrEmpty(address)) throw new ArgumentException("empty URL");
				if (address.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || address.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
				{
					HttpClient client = Client();
					using (HttpResponseMessage response = client.GetAsync(address).GetAwaiter().GetResult())
					{
						byte[] body = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
						if (!response.IsSuccessStatusCode)
						{
							m_Bytes = body;
							m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
							return;
						}
						m_Bytes = body;
					}
				}
				else
				{
					string path = address;
					if (address.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) path = new Uri(address).LocalPath;
					m_Bytes = File.ReadAllBytes(path);
				}
			}
			catch (TaskCanceledException)
			{
				m_Error = "Request timeout";
			}
			catch (HttpRequestException e)
			{
				m_Error = "Couldn't connect to host: " + e.Message;
			}
			catch (FileNotFoundException)
			{
				m_Error = "Couldn't open file " + address;
			}
			catch (DirectoryNotFoundException)
			{
				m_Error = "Couldn't open file " + address;
			}
			catch (Exception e)
			{
				m_Error = e.Message;
			}
		}

		private static HttpClient Client()
		{
			HttpClient c = s_Client;
			if (c == null)
			{
				c = new HttpClient { Timeout = s_Timeout };
				s_Client = c;
			}
			return c;
		}

		private void Wait()
		{
			if (m_Task.IsCompleted) return;
			if (!m_Task.Wait(s_Timeout + TimeSpan.FromSeconds(1)) && m_Error == null) m_Error = "Request timeout";
		}

		/// <summary>Waits for the fetch to end, so it is always true.</summary>
		public bool isDone
		{
			get
			{
				Wait();
				return true;
			}
		}

		public float progress { get { return isDone ? 1f : 0f; } }

		/// <summary>Null on success, else what went wrong (missing file, HTTP status, no connection).</summary>
		public string error
		{
			get
			{
				Wait();
				return m_Error;
			}
		}

		/// <summary>The body as UTF-8 text ("" on failure).</summary>
		public string text
		{
			get
			{
				Wait();
				if (m_Bytes == null) return "";
				string s = Encoding.UTF8.GetString(m_Bytes);
				return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
			}
		}

		public byte[] bytes
		{
			get
			{
				Wait();
				return m_Bytes == null ? new byte[0] : (byte[])m_Bytes.Clone();
			}
		}

		/// <summary>A new texture sized from the downloaded image.</summary>
		public Texture2D texture
		{
			get
			{
				if (m_Texture == null)
				{
					m_Texture = new Texture2D(2, 2);
					LoadImageIntoTexture(m_Texture);
				}
				return m_Texture;
			}
		}

		/// <summary>Sizes the texture from the downloaded PNG's (or JPEG's) header, named after the URL; the
		/// pixels stay blank. Data that is not an image gives an 8x8 texture, as Unity does.</summary>
		public void LoadImageIntoTexture(Texture2D tex)
		{
			if (tex == null) throw new ArgumentNullException("tex");
			Wait();
			int w, h;
			if (m_Bytes != null && ImageHeader.TryReadSize(m_Bytes, out w, out h)) tex.Resize(w, h);
			else tex.Resize(8, 8);
			tex.name = url;
		}

		public void Dispose()
		{
		}

		public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? ""); }
		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s ?? ""); }

		internal static void ResetState()
		{
		}
	}
}
