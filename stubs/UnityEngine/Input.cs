// Part of the Unity engine stand-in: keys and mouse, held as the player says for each frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Input
	{
		private static HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		private static HashSet<KeyCode> LastKeys = new HashSet<KeyCode>();
		private static HashSet<int> Buttons = new HashSet<int>();
		private static HashSet<int> LastButtons = new HashSet<int>();

		public static Vector3 mousePosition { get; set; }

		/// <summary>The player sets what is held during the coming frame; a change from the last frame is a down or up.</summary>
		public static void Hold(IEnumerable<KeyCode> keys, IEnumerable<int> mouseButtons)
		{
			LastKeys = Keys;
			LastButtons = Buttons;
			Keys = new HashSet<KeyCode>(keys);
			Buttons = new HashSet<int>(mouseButtons);
		}

		public static bool GetKey(KeyCode key) { return Keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Keys.Contains(key) && !LastKeys.Contains(key); }
		public static bool GetMouseButton(int button) { return Buttons.Contains(button); }
		public static bool GetMouseButtonDown(int button) { return Buttons.Contains(button) && !LastButtons.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return !Buttons.Contains(button) && LastButtons.Contains(button); }
	}
}
