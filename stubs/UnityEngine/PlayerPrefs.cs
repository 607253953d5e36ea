// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, saved values kept in a text file whose path the
// host sets (Engine.SetPlayerPrefsPath), or in memory when there is none. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Holds saved ints, floats and strings in one in-memory dictionary. When
	/// Engine.SetPlayerPrefsPath has given a file, that file is loaded at that moment and rewritten
	/// in full after every set, delete or Save, sorted by key. Unity instead writes preferences to
	/// disk on Save and on quit, so here a change persists at once, before any Save call.
	/// </summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();
		private static string s_Path;

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }

		/// <summary>The int stored under the key, or defaultValue when there is none or it is not an int.</summary>
		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return key != null && s_Values.TryGetValue(key, out v) && v is int i ? i : defaultValue;
		}

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static float GetFloat(string key, float defaultValue)
		{
			object v;
			return key != null && s_Values.TryGetValue(key, out v) && v is float f ? f : defaultValue;
		}

		public static float GetFloat(string key) { return GetFloat(key, 0f); }

		public static string GetString(string key, string defaultValue)
		{
			object v;
			return key != null && s_Values.TryGetValue(key, out v) && v is string s ? s : defaultValue;
		}

		public static string GetString(string key) { return GetString(key, ""); }

		public static bool HasKey(string key) { return key != null && s_Values.ContainsKey(key); }

		public static void DeleteKey(string key)
		{
			if (key != null && s_Values.Remove(key)) Write();
		}

		public static void DeleteAll()
		{
			s_Values.Clear();
			Write();
		}

		/// <summary>Writes the values to the file (they are also written on each change).</summary>
		public static void Save() { Write(); }

		private static void Set(string key, object value)
		{
			if (key == null) throw new ArgumentNullException("key");
			s_Values[key] = value;
			Write();
		}

		// ---------------------------------------------------------------- file

		internal static void SetFilePath(string path)
		{
			s_Values.Clear();
			s_Path = string.IsNullOrEmpty(path) ? null : path;
			if (s_Path != null && File.Exists(s_Path)) Load();
		}

		internal static void ResetStore()
		{
			s_Values.Clear();
			s_Path = null;
		}

		// One value per line: kind (i, f or s), tab, key, tab, value; backslash escapes \\ \t \n \r.
		private static void Load()
		{
			foreach (string line in File.ReadAllLines(s_Path, Encoding.UTF8))
			{
				if (line.Length == 0) continue;
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string key = Unescape(parts[1]);
				string raw = Unescape(parts[2]);
				switch (parts[0])
				{
					case "i":
						int i;
						if (int.TryParse(raw, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) s_Values[key] = i;
						break;
					case "f":
						float f;
						if (float.TryParse(raw, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) s_Values[key] = f;
						break;
					case "s":
						s_Values[key] = raw;
						break;
				}
			}
		}

		private static void Write()
		{
			if (s_Path == null) return;
			StringBuilder sb = new StringBuilder();
			List<string> keys = new List<string>(s_Values.Keys);
			keys.Sort(StringComparer.Ordinal);
			foreach (string key in keys)
			{
				object v = s_Values[key];
				string kind, text;
				if (v is int i)
				{
					kind = "i";
					text = i.ToString(CultureInfo.InvariantCulture);
				}
				else if (v is float f)
				{
					kind = "f";
					text = f.ToString("R", CultureInfo.InvariantCulture);
				}
				else
				{
					kind = "s";
					text = (string)v;
				}
				sb.Append(kind).Append('\t').Append(Escape(key)).Append('\t').Append(Escape(text)).Append('\n');
			}
			string dir = Path.GetDirectoryName(Path.GetFullPath(s_Path));
			if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
			string tmp = s_Path + ".tmp";
			File.WriteAllText(tmp, sb.ToString(), new UTF8Encoding(false));
			File.Move(tmp, s_Path, true);
		}

		private static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		private static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}
	}
}
