using System.IO;

namespace DataBaseLib
{
	/// <summary>
	/// Files under a folder; the folder path is put before each name as it is, so it ends with a slash.
	/// </summary>
	public class SystemResourceLoader : IResourceLoader
	{
		readonly string Folder;

		public SystemResourceLoader(string path)
		{
			Folder = path;
		}

		public string ReadAllText(string path)
		{
			return File.Exists(Folder + path) ? File.ReadAllText(Folder + path) : null;
		}

		public void WriteAllText(string path, string text)
		{
			File.WriteAllText(Folder + path, text);
		}
	}
}
