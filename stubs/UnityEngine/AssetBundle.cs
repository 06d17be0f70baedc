// Part of the Unity engine stand-in: a bundle is a folder, its assets are the files in it named without extension.
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		private readonly string Folder;

		private AssetBundle(string folder)
		{
			Folder = folder;
			name = Path.GetFileName(folder);
		}

		public static AssetBundle LoadFromFile(string path)
		{
			if (Directory.Exists(path)) return new AssetBundle(path);
			Debug.LogError("Unable to open archive file: " + path);
			return null;
		}

		public T LoadAsset<T>(string name) where T : Object
		{
			return (T)Assets.Load(typeof(T), Folder, name);
		}

		public string[] GetAllAssetNames()
		{
			return Directory.EnumerateFiles(Folder).Select(Path.GetFileNameWithoutExtension).ToArray();
		}
	}
}
