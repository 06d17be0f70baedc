using System.Linq;

namespace GameLogic
{
	public static class GameplayHelper
	{
		public static Index1<SublevelSet> PuzzleIndex
		{
			get { return new Index1<SublevelSet>(7); }
		}

		/// <summary>
		/// The level's place in the whole game, counting from 1.
		/// </summary>
		public static int GetTotalSublevelIndex(Index2<LevelSet> levelIndex)
		{
			return StartSettingsGeneratorHelper.GetTotalHogSublevel(levelIndex) + 1;
		}

		public static bool LevelMenuLeftArrowButtonVisible(ProfileManager profileManager)
		{
			return SetInfoHelper.EpisodeSet.GetInternalIndex(profileManager.CurrentEpisode) > 0;
		}

		/// <summary>
		/// Visible when the next episode exists and its first sublevel is open.
		/// </summary>
		public static bool LevelMenuRightArrowButtonVisible(ProfileManager profileManager)
		{
			var next = SetInfoHelper.EpisodeSet.GetInternalIndex(profileManager.CurrentEpisode) + 1;
			return next < SetInfoHelper.EpisodeSet.Count
				&& profileManager.IsSublevelOpened(SetInfoHelper.GetLevelIndex(SetInfoHelper.EpisodeSet.GetIndex(next), SetInfoHelper.SublevelSet.First()));
		}
	}
}
