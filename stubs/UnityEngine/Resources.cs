// Part of the Unity engine stand-in: assets under Assets/Resources.
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			var folder = Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path));
			return (T)Assets.Load(typeof(T), folder, Path.GetFileName(path));
		}
	}
}
