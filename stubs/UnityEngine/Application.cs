// Part of the Unity engine stand-in: application paths (set by the player) and quitting.
namespace UnityEngine
{
	public class Application
	{
		public static string identifier { get { return "com.program.game"; } }
		public static string dataPath { get; set; } = "Assets";
		public static string streamingAssetsPath { get; set; } = "Assets/StreamingAssets";
		public static string persistentDataPath { get; set; } = "Saved";
		public static bool isMobilePlatform { get { return false; } }
		public static bool isFocused { get; set; } = true;

		/// <summary>Set by Quit; the player ends after the frame.</summary>
		public static bool QuitRequested { get; private set; }

		public static void Quit()
		{
			QuitRequested = true;
		}
	}
}
