// Stand-in for Unity Cloud Analytics (UnityEngine.Cloud.Analytics): events are not sent anywhere; each one is
// written as a line on stdout (Engine.LogWriter) and kept in RecordedEvents. Not Unity's code.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace UnityEngine.Cloud.Analytics
{
	public enum AnalyticsResult
	{
		Ok = 0,
		NotInitialized = 1,
		AnalyticsDisabled = 2
	}

	public static class UnityAnalytics
	{
		private static readonly List<KeyValuePair<string, Dictionary<string, object>>> s_Events = new List<KeyValuePair<string, Dictionary<string, object>>>();

		/// <summary>The application id given to StartSDK, or null.</summary>
		public static string AppId { get; private set; }

		/// <summary>The events sent since the last Engine.Reset (name and a copy of the parameters).</summary>
		public static IReadOnlyList<KeyValuePair<string, Dictionary<string, object>>> RecordedEvents { get { return s_Events; } }

		public static AnalyticsResult StartSDK(string appId)
		{
			AppId = appId;
			Engine.LogWriter.WriteLine("Analytics: StartSDK " + appId);
			return AnalyticsResult.Ok;
		}

		/// <summary>Writes "Analytics: name {key=value, ...}" on stdout.</summary>
		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			Dictionary<string, object> copy = eventData == null ? new Dictionary<string, object>() : new Dictionary<string, object>(eventData);
			s_Events.Add(new KeyValuePair<string, Dictionary<string, object>>(customEventName, copy));
			StringBuilder sb = new StringBuilder("Analytics: ").Append(customEventName).Append(" {");
			bool first = true;
			foreach (KeyValuePair<string, object> p in copy)
			{
				if (!first) sb.Append(", ");
				first = false;
				sb.Append(p.Key).Append('=').Append(p.Value == null ? "null" : System.Convert.ToString(p.Value, CultureInfo.InvariantCulture));
			}
			sb.Append('}');
			Engine.LogWriter.WriteLine(sb.ToString());
			return AnalyticsResult.Ok;
		}

		internal static void ResetState()
		{
			s_Events.Clear();
			AppId = null;
		}
	}
}
