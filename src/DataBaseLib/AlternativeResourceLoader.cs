namespace DataBaseLib
{
	/// <summary>
	/// Reads from the first loader and, where it has nothing, from the second; writes go to the first.
	/// </summary>
	public class AlternativeResourceLoader : IResourceLoader
	{
		readonly IResourceLoader First;
		readonly IResourceLoader Second;

		public AlternativeResourceLoader(IResourceLoader first, IResourceLoader second)
		{
			First = first;
			Second = second;
		}

		public string ReadAllText(string path)
		{
			var text = First.ReadAllText(path);
			return text != null ? text : Second.ReadAllText(path);
		}

		public void WriteAllText(string path, string text)
		{
			First.WriteAllText(path, text);
		}
	}
}
