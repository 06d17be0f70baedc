// Part of the Unity engine stand-in: application paths (set by the player) and quitting.
using System.IO;

namespace UnityEngine
{
	public class Application
	{
		public static string identifier { get { return "com.program.game"; } }
		public static string dataPath { get; set; } = "Assets";
		public static string streamingAssetsPath { get; set; } = "Assets/StreamingAssets";
		private static string PersistentDataPath = "Saved";

		/// <summary>The player sets it; the folder exists once set, as Unity keeps it.</summary>
		public static string persistentDataPath
		{
			get { return PersistentDataPath; }
			set { Directory.CreateDirectory(PersistentDataPath = value); }
		}
		public static bool isMobilePlatform { get { return false; } }

		/// <summary>Set by Quit; the player ends after the frame.</summary>
		public static bool QuitRequested { get; private set; }

		public static void Quit()
		{
			QuitRequested = true;
		}
	}
}
