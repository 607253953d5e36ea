// Stand-in for the Unity engine (UnityEngine): Debug (log lines on stdout) and Application (the log
// callback, quitting, opening URLs). Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		/// <summary>Writes the message as a line on stdout (Engine.LogWriter) and hands it to the log callbacks.</summary>
		public static void Log(object message)
		{
			Write(message, LogType.Log, "");
		}

		public static void LogWarning(object message)
		{
			Write(message, LogType.Warning, "Warning: ");
		}

		public static void LogError(object message)
		{
			Write(message, LogType.Error, "Error: ");
		}

		public static void LogException(Exception exception)
		{
			Engine.ReportException(exception);
		}

		private static void Write(object message, LogType type, string prefix)
		{
			string text = message == null ? "Null" : message.ToString();
			Engine.LogWriter.WriteLine(prefix + text);
			Application.DispatchLog(text, "", type);
		}
	}

	public static class Application
	{
		/// <summary>Receives every log line: the message, the stack trace and its kind.</summary>
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		private static readonly List<LogCallback> s_Callbacks = new List<LogCallback>();
		private static readonly List<string> s_OpenedUrls = new List<string>();
		private static bool s_Dispatching;

		/// <summary>Unity 4: registers the handler of log messages (replacing the previous one).</summary>
		public static void RegisterLogCallback(LogCallback handler)
		{
			s_Callbacks.Clear();
			if (handler != null) s_Callbacks.Add(handler);
		}

		public static void RegisterLogCallbackThreaded(LogCallback handler)
		{
			RegisterLogCallback(handler);
		}

		internal static void DispatchLog(string condition, string stackTrace, LogType type)
		{
			if (s_Dispatching) return;
			s_Dispatching = true;
			try
			{
				foreach (LogCallback cb in s_Callbacks.ToArray())
				{
					try
					{
						cb(condition, stackTrace, type);
					}
					catch (Exception e)
					{
						Engine.LogWriter.WriteLine("Exception: in log callback: " + e.GetType().Name + ": " + e.Message);
					}
				}
			}
			finally
			{
				s_Dispatching = false;
			}
		}

		/// <summary>Asks the host to stop: sets Engine.QuitRequested.</summary>
		public static void Quit()
		{
			Engine.QuitRequested = true;
		}

		/// <summary>Nothing is opened here: the URL is written as a log line and kept in OpenedUrls.</summary>
		public static void OpenURL(string url)
		{
			s_OpenedUrls.Add(url);
			Engine.LogWriter.WriteLine("OpenURL: " + url);
		}

		/// <summary>The URLs passed to OpenURL since the last Engine.Reset.</summary>
		public static IReadOnlyList<string> OpenedUrls { get { return s_OpenedUrls; } }

		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int targetFrameRate { get; set; } = 30;
		public static bool runInBackground { get; set; }
		public static string persistentDataPath { get { return System.IO.Path.GetTempPath(); } }

		internal static void ResetState()
		{
			s_Callbacks.Clear();
			s_OpenedUrls.Clear();
		}
	}
}
