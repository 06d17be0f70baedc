// Part of the Unity engine stand-in: immediate-mode GUI; records what OnGUI draws and answers the button the player presses.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUILayout
	{
		/// <summary>What the last OnGUI drew, as "label: text" and "button: text" lines.</summary>
		public static List<string> Drawn { get; private set; } = new List<string>();
		private static List<string> Drawing = new List<string>();

		/// <summary>The button label the player presses in the next OnGUI.</summary>
		public static string Pressed;

		public static void Label(string text)
		{
			Drawing.Add("label: " + text);
		}

		public static bool Button(string text)
		{
			Drawing.Add("button: " + text);
			return text == Pressed;
		}

		internal static void EndFrame()
		{
			Drawn = Drawing;
			Drawing = new List<string>();
			Pressed = null;
		}
	}
}
