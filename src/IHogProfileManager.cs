namespace GameLogic
{
	/// <summary>
	/// What a level reports to the profile when it ends.
	/// </summary>
	public interface IHogProfileManager
	{
		void CompleteSublevel(Index2<LevelSet> levelIndex, ScoreInfo scoreInfo, bool skipped, int timeTaken, bool flag);
		void SetLeaderboardLevelIndex(Index2<LevelSet> levelIndex);
	}
}
