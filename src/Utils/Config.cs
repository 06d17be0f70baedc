using System.Collections.Generic;

namespace Utils
{
	/// <summary>
	/// Text of "key=value" lines; a key may repeat and its values keep their order. '#' starts a comment.
	/// </summary>
	public class Config
	{
		protected readonly Dictionary<string, List<string>> Dictionary = new Dictionary<string, List<string>>();

		public Config()
		{
		}

		public Config(string fileText)
		{
			foreach (var rawLine in fileText.Split('\n'))
			{
				var line = rawLine.Split('#')[0];
				var separator = line.IndexOf('=');
				if (separator < 0)
					continue;

				var key = line.Substring(0, separator).Trim();
				List<string> values;
				if (!Dictionary.TryGetValue(key, out values))
				{
					values = new List<string>();
					Dictionary[key] = values;
				}
				values.Add(line.Substring(separator + 1).Trim());
			}
		}
	}
}
