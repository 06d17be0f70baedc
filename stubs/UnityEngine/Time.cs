// Part of the Unity engine stand-in: frame time, advanced by the frame loop.
namespace UnityEngine
{
	public class Time
	{
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
	}
}
