/*
 * Forces the screen into Unity's LandscapeLeft orientation.
 */
using UnityEngine;

namespace GameLogic
{
	public static class OrientationHelper
	{
		public static void SetScreenOrientationToLandscape()
		{
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
	}
}
