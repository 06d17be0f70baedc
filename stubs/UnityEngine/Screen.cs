using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Screen
	{
		public static bool fullScreen { get { throw new NotImplementedException(); } set { } }
		public static int width { get; private set; } = 1920;
		public static int height { get; private set; } = 1080;
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; Screen.fullScreen = fullscreen; }
	}
}
