// Part of the Unity engine stand-in: the screen orientation the game sets.
namespace UnityEngine
{
	public enum ScreenOrientation { LandscapeLeft }
}
