/*
 * Holds the shared set instances and converts between a level index and its parts. A level index
 * is the pair (episode, sublevel), so episode 2 with sublevel 5 gives (2, 5), and Value1 and
 * Value2 give back 2 and 5.
 */
namespace GameLogic
{
	public static class SetInfoHelper
	{
		public static readonly LevelSet LevelSet = new LevelSet();
		public static readonly EpisodeSet EpisodeSet = new EpisodeSet();
		public static readonly SublevelSet SublevelSet = new SublevelSet();
		public static readonly RestrictionSet RestrictionSet = new RestrictionSet();
		public static readonly GlobalLinearSpace3 GlobalLinearSpace3 = new GlobalLinearSpace3();

		public static Index2<LevelSet> GetLevelIndex(Index1<EpisodeSet> episodeIndex, Index1<SublevelSet> sublevelIndex)
		{
			return new Index2<LevelSet>(episodeIndex.Value, sublevelIndex.Value);
		}

		public static Index1<EpisodeSet> GetEpisodeIndex(Index2<LevelSet> levelIndex)
		{
			return new Index1<EpisodeSet>(levelIndex.Value1);
		}

		public static Index1<SublevelSet> GetSublevelIndex(Index2<LevelSet> levelIndex)
		{
			return new Index1<SublevelSet>(levelIndex.Value2);
		}
	}
}
