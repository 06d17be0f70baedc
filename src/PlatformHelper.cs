/*
 * Reports whether the game runs on a mobile platform, as Unity's Application says.
 */
using UnityEngine;

namespace GameLogic
{
	public static class PlatformHelper
	{
		public static bool IsMobile()
		{
			return Application.isMobilePlatform;
		}
	}
}
