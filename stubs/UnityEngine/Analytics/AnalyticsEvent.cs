// Part of the Unity engine stand-in: there is no analytics service; an event is printed as a log line.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
	public static class AnalyticsEvent
	{
		public static void Custom(string customEventName, IDictionary<string, object> eventData)
		{
			Debug.Log("Analytics " + customEventName + " {" + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value)) + "}");
		}
	}
}
