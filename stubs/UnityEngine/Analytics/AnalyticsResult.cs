// Part of the Unity engine stand-in: the result of an analytics call.
namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { Ok }
}
