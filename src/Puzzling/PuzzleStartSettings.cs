namespace GameLogic.Puzzling.Data
{
	/// <summary>
	/// The puzzle sublevel to play: the last sublevel of this episode.
	/// </summary>
	public class PuzzleStartSettings
	{
		public readonly Index1<EpisodeSet> EpisodeIndex;

		public PuzzleStartSettings(Index1<EpisodeSet> episodeIndex)
		{
			EpisodeIndex = episodeIndex;
		}

		public Index2<LevelSet> LevelIndex
		{
			get { return SetInfoHelper.GetLevelIndex(EpisodeIndex, GameplayHelper.PuzzleIndex); }
		}
	}
}
