// Part of the Unity engine stand-in: assets from a folder; art is not decoded, so existing art files give blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	internal static class Assets
	{
		private static readonly Dictionary<(string, string, Type), Object> Loaded = new Dictionary<(string, string, Type), Object>();

		/// <summary>An asset is loaded once and kept while it lives.</summary>
		internal static Object Load(Type type, string folder, string name)
		{
			name = Path.GetFileNameWithoutExtension(name);
			var key = (folder, name, type);
			if (!Loaded.TryGetValue(key, out var asset) || asset == null)
			{
				Loaded[key] = asset = Read(type, folder, name);
			}
			return asset;
		}

		/// <summary>Prefabs and materials are not written, so they are always blank; other assets need their file.</summary>
		private static Object Read(Type type, string folder, string name)
		{
			var file = Directory.Exists(folder)
				? Directory.EnumerateFiles(folder).FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase))
				: null;
			Object asset = type == typeof(GameObject) ? new GameObject(name, false)
				: type == typeof(Material) ? new Material()
				: file == null ? null
				: type == typeof(TextAsset) ? new TextAsset(File.ReadAllText(file))
				: type == typeof(AudioClip) ? new AudioClip()
				: type == typeof(Sprite) ? Sprite.Create(new Texture2D(Texture2D.BlankSize, Texture2D.BlankSize) { name = name }, new Rect(0, 0, Texture2D.BlankSize, Texture2D.BlankSize), new Vector2(0.5f, 0.5f))
				: typeof(Texture).IsAssignableFrom(type) ? new Texture2D(Texture2D.BlankSize, Texture2D.BlankSize)
				: null;
			if (asset != null) asset.name = name;
			return asset;
		}
	}
}
