using System;
using System.IO;
using NetLoggerLib;
using UnityEngine;

namespace DataBaseLib
{
	/// <summary>
	/// Text assets of the Unity resources under a folder, named without their extension. Resources are
	/// read-only.
	/// </summary>
	public class UnityResourceLoader : IResourceLoader
	{
		readonly string Folder;
		readonly LogMessager LogMessager;

		public UnityResourceLoader(string path, LogMessager logMessager)
		{
			Folder = path;
			LogMessager = logMessager;
		}

		public string ReadAllText(string path)
		{
			var name = Folder + Path.ChangeExtension(path, null);
			var asset = Resources.Load<TextAsset>(name);
			if (asset == null)
			{
				LogMessager.Log(LogMessageType.Resource, "There is no resource", name);
				return null;
			}
			return asset.text;
		}

		public void WriteAllText(string path, string text)
		{
			throw new NotSupportedException("Unity resources are read-only");
		}
	}
}
