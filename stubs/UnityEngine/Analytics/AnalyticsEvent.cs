using System;
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
	public static class AnalyticsEvent
	{
		public static AnalyticsResult Custom(string customEventName, IDictionary<string, object> eventData = null) { throw new NotImplementedException(); }
	}
}
