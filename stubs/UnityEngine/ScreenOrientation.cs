// Part of the Unity engine stand-in: the orientations a screen may take.
namespace UnityEngine
{
	public enum ScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }
}
