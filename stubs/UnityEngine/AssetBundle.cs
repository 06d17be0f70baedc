// Part of the Unity engine stand-in: a bundle is a folder, its assets are the files in it named without extension.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		private readonly string Folder;
		private readonly Dictionary<(string, Type), Object> Loaded = new Dictionary<(string, Type), Object>();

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
			return (T)LoadAsset(name, typeof(T));
		}

		public Object LoadAsset(string name, Type type)
		{
			var key = (name, type);
			if (!Loaded.TryGetValue(key, out var asset) || asset == null)
			{
				Loaded[key] = asset = Assets.Load(type, Folder, name);
			}
			return asset;
		}

		public string[] GetAllAssetNames()
		{
			return Directory.EnumerateFiles(Folder).Select(Path.GetFileNameWithoutExtension).ToArray();
		}
	}
}
