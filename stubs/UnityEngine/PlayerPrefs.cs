// Part of the Unity engine stand-in: preferences kept in a file under persistentDataPath.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public class PlayerPrefs
	{
		private static string LoadedFile;
		private static Dictionary<string, string> Values;

		private static string FileName { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		private static Dictionary<string, string> Prefs
		{
			get
			{
				if (LoadedFile != FileName)
				{
					LoadedFile = FileName;
					Values = File.Exists(FileName) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FileName)) : new Dictionary<string, string>();
				}
				return Values;
			}
		}

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static string GetString(string key, string defaultValue = "") { return Prefs.TryGetValue(key, out var v) ? v : defaultValue; }
		public static int GetInt(string key, int defaultValue = 0) { return Prefs.TryGetValue(key, out var v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue; }
		public static void SetString(string key, string value) { Set(key, value); }
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

		private static void Set(string key, string value)
		{
			// Every set writes the file at once here, whereas Unity keeps changes in memory until
			// Save is called or the application quits.
			Prefs[key] = value;
			Save();
		}

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FileName, JsonSerializer.Serialize(Prefs));
		}
	}
}
