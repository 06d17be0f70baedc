using System.Collections;
using System.Collections.Generic;

namespace GameLogic
{
	/// <summary>
	/// Every level: each sublevel of each episode, in order.
	/// </summary>
	public class LevelSet : IEnumerable<Index2<LevelSet>>
	{
		public IEnumerator<Index2<LevelSet>> GetEnumerator()
		{
			foreach (var episode in SetInfoHelper.EpisodeSet)
				foreach (var sublevel in SetInfoHelper.SublevelSet)
					yield return SetInfoHelper.GetLevelIndex(episode, sublevel);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
