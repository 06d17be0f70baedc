using System;
using System.Collections.Generic;

namespace DataBaseLib
{
	public class GlobalSettings
	{
		public int LevelPermutationSeed;
		public List<int> SequelAtlasList;
		public List<int> ConstAtlasList;
		public List<int> BlockerAtlasList;
	}
}
