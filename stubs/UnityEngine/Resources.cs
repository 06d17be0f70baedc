// Part of the Unity engine stand-in: assets under Assets/Resources.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		private static readonly Dictionary<(string, Type), Object> Loaded = new Dictionary<(string, Type), Object>();

		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			var key = (path, systemTypeInstance);
			if (!Loaded.TryGetValue(key, out var asset) || asset == null)
			{
				var folder = Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path));
				Loaded[key] = asset = Assets.Load(systemTypeInstance, folder, Path.GetFileName(path));
			}
			return asset;
		}
	}
}
