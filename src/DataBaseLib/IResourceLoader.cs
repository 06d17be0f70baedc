namespace DataBaseLib
{
	public interface IResourceLoader
	{
		/// <summary>
		/// The text of the named resource, or null when there is none.
		/// </summary>
		string ReadAllText(string path);

		void WriteAllText(string path, string text);
	}
}
