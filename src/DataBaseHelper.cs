/*
 * Reads database entries using the typed episode and level indexes, and builds level start
 * settings. Those settings come from a level table row when one exists; otherwise they are
 * generated from the global permutation seed.
 */
using System.Linq;
using DataBaseLib;

namespace GameLogic
{
	public static class DataBaseHelper
	{
		public static EpisodeTable GetEpisodeTable(this DataBase dataBase, Index1<EpisodeSet> episodeIndex)
		{
			return dataBase.GetEpisode(episodeIndex.Value);
		}

		public static LevelTable GetLevelTableIfExist(this DataBase dataBase, Index2<LevelSet> levelIndex)
		{
			return dataBase.GetLevelIfExist(levelIndex.Value1, levelIndex.Value2);
		}

		public static PuzzleTable GetPuzzleTable(this DataBase dataBase, Index1<EpisodeSet> episodeIndex)
		{
			return dataBase.GetPuzzle(episodeIndex.Value);
		}

		public static HogStartSettings GetLevelStartSettings(DataBase dataBase, GlobalSettings globalSettings, Index2<LevelSet> levelIndex)
		{
			var table = dataBase.GetLevelTableIfExist(levelIndex);
			if (table != null)
			{
				return dataBase.GetLevelStartSettingsFromTable(globalSettings, levelIndex);
			}
			else
			{
				// Levels without a table row are generated from the level index and the seed, so a
				// given index and seed give the same settings.
				return StartSettingsGeneratorHelper.Generate(levelIndex, globalSettings.LevelPermutationSeed);
			}
		}

		/// <summary>
		/// Requires a table row for the index; GetLevelStartSettings checks this before calling.
		/// </summary>
		public static HogStartSettings GetLevelStartSettingsFromTable(this DataBase dataBase, GlobalSettings globalSettings, Index2<LevelSet> levelIndex)
		{
			var levelTable = dataBase.GetLevelTableIfExist(levelIndex);

			// A comma-separated list of atlas numbers, for example "3,7,12", becomes [3, 7, 12].
			// An empty entry or one that is not a number makes int.Parse throw.
			var usedAtlasList = levelTable.UsedAtlasList.Split(',').Select(int.Parse).ToList();

			return new HogStartSettings(
				levelIndex,
				levelTable.ItemGroupCount,

				levelTable.SetHogMode,
				levelTable.SplitHogMode,

				levelTable.ColorHogMode,
				levelTable.SameColorRepeat.ToJust(),

				levelTable.SizeHogMode,
				levelTable.SameSizeRepeat.ToJust(),

				levelTable.AlphaHogMode,
				levelTable.RotationHogMode,
				levelTable.PositionHogMode,
				levelTable.RestrictionHogMode,
				levelTable.ActionHogMode,
				levelTable.BlockerHogMode,
				levelTable.ShuffleHogMode,
				levelTable.BonusHogMode,
				levelTable.BubbleHogMode,
				levelTable.TotalRepeat,
				levelTable.MatchTime,
				levelTable.RestrictionTimer,
				usedAtlasList,

				levelTable.BananaModeIndex
				);
		}

		public static void LogBalance(this DataBase dataBase)
		{
		}
	}
}
