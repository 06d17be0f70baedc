using System.Collections.Generic;

namespace DataBaseLib
{
	/// <summary>
	/// The atlas lists are indices of the sequel, const and blocker atlases in use.
	/// </summary>
	public class GlobalSettings
	{
		public int LevelPermutationSeed;
		public List<int> SequelAtlasList;
		public List<int> ConstAtlasList;
		public List<int> BlockerAtlasList;
	}
}
