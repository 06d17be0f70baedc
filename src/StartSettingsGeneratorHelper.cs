/*
 * Builds a level's gameplay settings deterministically from its level index. The level is
 * flattened to a sublevel number, scrambled by modular exponentiation into a value below 493, and
 * split into two Mode values. Each Get...Mode helper then maps that pair to one setting, with
 * BananaMode overriding several of them and the order of checks deciding ties. Per-level random
 * choices use a Random seeded with the same sublevel number, so a given level yields the same
 * settings each time, and ToLevelTable can flatten them into a LevelTable row.
 */
using DataBaseLib;
using System;
using System.Collections.Generic;
using System.Linq;
using Utils;

namespace GameLogic
{
	public static class StartSettingsGeneratorHelper
	{
		/// <summary>
		/// PermutationCount is the modulus and PermutationSeed the step count for Pow. ModeCount
		/// must equal the number of Mode members (22) so the casts in GetModeStruct stay in range.
		/// </summary>
		const int PermutationCount = 493;
		const int PermutationSeed = 9;
		const int ModeCount = 22;

		/// <summary>
		/// Returns true only if Permutation maps 0..492 to pairwise different values, so every
		/// sublevel below 493 gets its own mode index. It stops at the first collision.
		/// </summary>
		public static bool CheckPermutation()
		{
			var hashSet = new HashSet<int>();
			foreach (var number in Enumerable.Range(0, PermutationCount))
			{
				var result = Permutation(number);
				if(hashSet.Contains(result))
					return false;

				hashSet.Add(result);
			}

			return true;
		}

		/// <summary>
		/// Feeds x through Pow with the seed as step count and 493 as modulus; CheckPermutation can
		/// confirm the results for 0..492 are distinct.
		/// </summary>
		public static int Permutation(int x)
		{
			return Pow(x, PermutationSeed, PermutationCount);
		}

		/// <summary>
		/// Multiplies by x once per step of Helper.Traverse(n) and reduces modulo d after each
		/// step, so the running value stays below d. For inputs below 493, each product stays under
		/// 493 * 493 and fits in int. For example, with x = 2 the value doubles until 256 * 2 = 512
		/// wraps to 19.
		/// </summary>
		static int Pow(int x, int n, int d)
		{
			var result = 1;
			foreach (var step in Helper.Traverse(n))
				result = result * x % d;

			return result;
		}

		/// <summary>
		/// Flattens episode and sublevel into one running number: the episode internal index times
		/// the sublevel count, plus the sublevel internal index. For example, episode 2 and
		/// sublevel 3 with 10 sublevels per episode gives 23.
		/// </summary>
		public static int GetTotalHogSublevel(Index2<LevelSet> levelIndex)
		{
			return (SetInfoHelper.EpisodeSet.GetInternalIndex(SetInfoHelper.GetEpisodeIndex(levelIndex)) * SetInfoHelper.SublevelSet.Count) + SetInfoHelper.SublevelSet.GetInternalIndex(SetInfoHelper.GetSublevelIndex(levelIndex));
		}

		/// <summary>
		/// Holds the two modes chosen for one level. They may be equal, and their order decides the
		/// Alternative variants.
		/// </summary>
		public struct ModeStruct
		{
			public Index2<LevelSet> LevelIndex;
			public Mode Mode1;
			public Mode Mode2;

			public bool ExistMode(Mode compare)
			{
				return Mode1 == compare || Mode2 == compare;
			}

			/// <summary>
			/// True when the second mode sorts before the first. Several settings switch on this,
			/// so swapping the two modes changes the level.
			/// </summary>
			public bool Alternative()
			{
				return Mode2 < Mode1;
			}

			public bool Same()
			{
				return Mode1 == Mode2;
			}
		}
		
		/// <summary>
		/// Order matters: GetModeStruct casts 0..21 straight to these values, so inserting or
		/// reordering members changes which modes every level gets.
		/// </summary>
		public enum Mode
		{
			Blocker,
			Triple,
			OneHeap,

			Transparent,

			ActionRemoveWaste,
			ActionAddWaste,
			ActionAddNessesary,

			RestrictionShape,
			RestrictionColor,

			SplitHorizontal,
			SplitVertical,

			SizePickSame,
			SizePickDifferent,

			ColorPickSame,
			ColorPickDifferent,
			ColorMonochrome,
			Shuffle,
			Bubble,
			TimeBonus,
			BananaMode,
			SeveralHeap,
			ColorMonochromePair,
		}

		/// <summary>
		/// Mode2 is the index mod 22 and Mode1 is the next base-22 digit, wrapped mod 22. For
		/// example, index 19 gives Blocker and BananaMode, and 492 = 22 * 22 + 8 gives Blocker and
		/// RestrictionColor.
		/// </summary>
		public static ModeStruct GetModeStruct(Index2<LevelSet> levelIndex, int permutationSeed)
		{
			var total = GetTotalHogSublevel(levelIndex);
			var modeIndex = Permutation(total);

			return new ModeStruct
			{
				LevelIndex = levelIndex,
				Mode1 = (Mode) ((modeIndex / ModeCount) % ModeCount),
				Mode2 = (Mode) ((modeIndex) % ModeCount),
			};
		}

		/// <summary>
		/// Convenience overload that picks the modes for the level, then builds settings from them.
		/// </summary>
		public static HogStartSettings Generate(Index2<LevelSet> levelIndex, int permutationSeed)
		{
			var modeStruct = GetModeStruct(levelIndex, permutationSeed);
			return Generate(modeStruct);
		}

		/// <summary>
		/// Each setting is derived on its own, except the two repeat counts, which depend on the
		/// colour and size modes computed just before them.
		/// </summary>
		public static HogStartSettings Generate(ModeStruct modeStruct)
		{
			var episodeIndex = SetInfoHelper.GetEpisodeIndex(modeStruct.LevelIndex);

			var itemGroupCount = GetItemGroupCount(episodeIndex);
			var matchTime = GetMatchTime(episodeIndex, modeStruct);
			var setHogMode = GetSetHogMode(modeStruct);
			var splitHogMode = GetSplitHogMode(modeStruct);
			var colorHogMode = GetColorHogMode(modeStruct);
			var sameColorRepeat = GetSameColorRepeat(colorHogMode, modeStruct);
			var sizeHogMode = GetSizeHogMode(modeStruct);
			var sameSizeRepeat = GetSameSizeRepeat(sizeHogMode, modeStruct);
			var alphaHogMode = GetAlphaHogMode(modeStruct);
			var rotationHogMode = GetRotationHogMode(modeStruct);
			var positionHogMode = GetPositionHogMode(modeStruct);
			var restrictionHogMode = GetRestrictionHogMode(modeStruct);
			var actionHogMode = GetActionHogMode(modeStruct);
			var blockerHogMode = GetBlockerHogMode(modeStruct);
			var shuffleHogMode = GetShuffleHogMode(modeStruct);
			var bonusHogMode = GetBonusHogMode(modeStruct);
			var bubbleHogMode = GetBubbleHogMode(modeStruct);
			var totalRepeat = GetTotalRepeat(modeStruct);
			var restrictionTime = GetRestrictionTime(episodeIndex);
			var bananaModeIndex = GetBananaModeIndex(modeStruct.LevelIndex);
			var usedAtlasList = GetUsedAtlasList(modeStruct.LevelIndex);

			return new HogStartSettings(modeStruct.LevelIndex,
				itemGroupCount,
				setHogMode,
				splitHogMode,
				colorHogMode,
				sameColorRepeat,
				sizeHogMode,
				sameSizeRepeat,
				alphaHogMode,
				rotationHogMode,
				positionHogMode,
				restrictionHogMode,
				actionHogMode,
				blockerHogMode,
				shuffleHogMode,
				bonusHogMode,
				bubbleHogMode,
				totalRepeat,
				matchTime,
				restrictionTime,
				usedAtlasList,
				bananaModeIndex);
		}

		/// <summary>
		/// Uses integer division, so episode 7 gives 15 + 3 = 18 item groups.
		/// </summary>
		static int GetItemGroupCount(Index1<EpisodeSet> episodeIndex)
		{
			return 15 + episodeIndex.Value / 2;
		}

		/// <summary>
		/// TimeBonus overrides the episode-based time and gives 30 whatever the episode.
		/// </summary>
		static int GetMatchTime(Index1<EpisodeSet> episodeIndex, ModeStruct modeStruct)
		{
			if(modeStruct.ExistMode(Mode.TimeBonus))
				return 30;

			if (episodeIndex.Value <= 5)
				return 180;

			if (episodeIndex.Value <= 10)
				return 240;

			if (episodeIndex.Value <= 15)
				return 300;

			return 360;
		}

		/// <summary>
		/// Checks run in priority order: BananaMode wins over ColorMonochromePair, which wins over
		/// Triple.
		/// </summary>
		static ParamVariant GetSetHogMode(ModeStruct modeStruct)
		{
			if(modeStruct.ExistMode(Mode.BananaMode))
				return ParamVariant.Param2;

			if (modeStruct.ExistMode(Mode.ColorMonochromePair))
				return ParamVariant.Param3;

			if (modeStruct.ExistMode(Mode.Triple))
				return ParamVariant.Param4;

			return ParamVariant.Param3;
		}

		static SplitHogMode GetSplitHogMode(ModeStruct modeStruct)
		{
			if(modeStruct.ExistMode(Mode.BananaMode))
				return SplitHogMode.NoSplit;

			if (modeStruct.ExistMode(Mode.SplitHorizontal))
				return SplitHogMode.SplitHorizontal;

			if (modeStruct.ExistMode(Mode.SplitVertical))
				return SplitHogMode.SplitVertical;

			return SplitHogMode.NoSplit;
		}

		/// <summary>
		/// When both modes are colour modes, the earlier check wins; for example, ColorPickSame
		/// with ColorMonochrome yields PickSame.
		/// </summary>
		static ColorHogMode GetColorHogMode(ModeStruct modeStruct)
		{
			if(modeStruct.ExistMode(Mode.BananaMode))
				return ColorHogMode.Normal;

			if (modeStruct.ExistMode(Mode.ColorPickSame))
				return ColorHogMode.PickSame;

			if (modeStruct.ExistMode(Mode.ColorPickDifferent))
				return ColorHogMode.PickDifferent;

			if (modeStruct.ExistMode(Mode.ColorMonochrome))
				return ColorHogMode.Monochrome;

			if (modeStruct.ExistMode(Mode.ColorMonochromePair))
				return ColorHogMode.MonochromePair;

			return ColorHogMode.Normal;
		}

		/// <summary>
		/// Only PickSame gets a repeat count: Param4 for an Alternative pair and Param3 otherwise.
		/// Any other colour mode returns Nothing, which ToLevelTable stores as Param2.
		/// </summary>
		static Maybe<ParamVariant> GetSameColorRepeat(ColorHogMode colorHogMode, ModeStruct modeStruct)
		{
			if (colorHogMode == ColorHogMode.PickSame)
				if (modeStruct.Alternative())
					return HogHelper.ToJust(ParamVariant.Param4);
				else
					return HogHelper.ToJust(ParamVariant.Param3);
			
			return Maybe<ParamVariant>.Nothing();
		}

		static SizeHogMode GetSizeHogMode(ModeStruct modeStruct)
		{
			if(modeStruct.ExistMode(Mode.BananaMode))
				return SizeHogMode.Normal;

			if (modeStruct.ExistMode(Mode.SizePickSame))
				return SizeHogMode.PickSame;

			if (modeStruct.ExistMode(Mode.SizePickDifferent))
				return SizeHogMode.PickDifferent;

			return SizeHogMode.Normal;
		}

		static Maybe<ParamVariant> GetSameSizeRepeat(SizeHogMode sizeHogMode, ModeStruct modeStruct)
		{
			if (sizeHogMode == SizeHogMode.PickSame)
				if (modeStruct.Alternative())
					return HogHelper.ToJust(ParamVariant.Param4);
				else
					return HogHelper.ToJust(ParamVariant.Param3);

			return Maybe<ParamVariant>.Nothing();
		}

		static AlphaHogMode GetAlphaHogMode(ModeStruct modeStruct)
		{
			if (modeStruct.ExistMode(Mode.Transparent))
				return AlphaHogMode.Transparent;

			return AlphaHogMode.NoAlpha;
		}

		/// <summary>
		/// Depends only on mode order, not on which modes were chosen: an Alternative pair disables
		/// rotation.
		/// </summary>
		static RotationHogMode GetRotationHogMode(ModeStruct modeStruct)
		{
			if (modeStruct.Alternative())
				return RotationHogMode.NoRotation;

			return RotationHogMode.Diagonal;
		}

		static PositionHogMode GetPositionHogMode(ModeStruct modeStruct)
		{
			if(modeStruct.ExistMode(Mode.BananaMode))
				return PositionHogMode.Simple;

			if (modeStruct.ExistMode(Mode.OneHeap))
				return PositionHogMode.OneHeap;

			if (modeStruct.ExistMode(Mode.SeveralHeap))
				return PositionHogMode.SeveralHeap;

			return PositionHogMode.Simple;
		}

		/// <summary>
		/// Unlike the split, colour, size, set and position modes, the restriction and action modes
		/// are not suppressed by BananaMode.
		/// </summary>
		static RestrictionHogMode GetRestrictionHogMode(ModeStruct modeStruct)
		{
			if (modeStruct.ExistMode(Mode.RestrictionShape))
				return RestrictionHogMode.RestrictionShape;

			if (modeStruct.ExistMode(Mode.RestrictionColor))
				return RestrictionHogMode.RestrictionColor;

			return RestrictionHogMode.NoRestrictions;
		}

		static ActionHogMode GetActionHogMode(ModeStruct modeStruct)
		{
			if (modeStruct.ExistMode(Mode.ActionRemoveWaste))
				return ActionHogMode.RemoveWaste;

			if (modeStruct.ExistMode(Mode.ActionAddWaste))
				return ActionHogMode.AddWaste;

			if (modeStruct.ExistMode(Mode.ActionAddNessesary))
				return ActionHogMode.AddNessesary;

			return ActionHogMode.NoActions;
		}

		static BlockerHogMode GetBlockerHogMode(ModeStruct modeStruct)
		{
			if (modeStruct.ExistMode(Mode.Blocker))
				return BlockerHogMode.HasBlocker;

			return BlockerHogMode.NoBlocker;
		}

		static ShuffleHogMode GetShuffleHogMode(ModeStruct modeStruct)
		{
			if (modeStruct.ExistMode(Mode.Shuffle))
				return ShuffleHogMode.Shuffle;

			return ShuffleHogMode.NoShuffle;
		}

		static BonusHogMode GetBonusHogMode(ModeStruct modeStruct)
		{
			if (modeStruct.ExistMode(Mode.TimeBonus))
				return BonusHogMode.TimeBonus;

			return BonusHogMode.NoBonus;
		}

		static BubbleHogMode GetBubbleHogMode(ModeStruct modeStruct)
		{
			if (modeStruct.ExistMode(Mode.Bubble))
				return BubbleHogMode.HasBubble;

			return BubbleHogMode.NoBubble;
		}

		/// <summary>
		/// An Alternative pair repeats twice and any other pair once; for example, Mode1 TimeBonus
		/// with Mode2 Shuffle gives 2.
		/// </summary>
		static int GetTotalRepeat(ModeStruct modeStruct)
		{
			if (modeStruct.Alternative())
				return 2;

			return 1;
		}

		static int GetRestrictionTime(Index1<EpisodeSet> episodeIndex)
		{
			if (episodeIndex.Value <= 5)
				return 180;

			if (episodeIndex.Value <= 10)
				return 20;

			if (episodeIndex.Value <= 15)
				return 15;

			return 10;
		}

		/// <summary>
		/// A fresh Random seeded with the flattened sublevel makes the pick repeat for the same
		/// level. GetUsedAtlasList uses its own instance with the same seed, so the two draws do
		/// not affect each other.
		/// </summary>
		static int GetBananaModeIndex(Index2<LevelSet> levelIndex)
		{
			var bananaModeIndexList = new List<int>
			{
				1, 
				2, 
				3, 
				4,
				5,
			};

			var total = GetTotalHogSublevel(levelIndex);
			var random = new Random(total);
			return bananaModeIndexList.PeekRandom(random);
		}

		/// <summary>
		/// Returns the 15 atlas indices 0..14 in a level-specific order. A new list is built on
		/// each call, so callers may modify it.
		/// </summary>
		public static List<int> GetUsedAtlasList(Index2<LevelSet> levelIndex)
		{
			var total = GetTotalHogSublevel(levelIndex);
			var random = new Random(total);
			var usedAtlasList = Enumerable.Range(0, 15).ToList();
			usedAtlasList.Shuffle(random);

			return usedAtlasList;
		}

		/// <summary>
		/// Extension that flattens settings into a LevelTable row; repeat values holding Nothing
		/// become Param2.
		/// </summary>
		public static LevelTable ToLevelTable(this HogStartSettings startSettings)
		{
			// Name reads like "Level 4.2" from the episode and sublevel values. The atlas list is
			// joined with commas and no leading separator, so [3, 0, 7] becomes "3,0,7".
			return new LevelTable
			{
				Name = string.Format("Level {0}.{1}", SetInfoHelper.GetEpisodeIndex(startSettings.LevelIndex).Value, SetInfoHelper.GetSublevelIndex(startSettings.LevelIndex).Value),
				EpisodeIndex = SetInfoHelper.GetEpisodeIndex(startSettings.LevelIndex).Value,
				SublevelIndex = SetInfoHelper.GetSublevelIndex(startSettings.LevelIndex).Value,
				ItemGroupCount = startSettings.ItemGroupCount,
				SetHogMode = startSettings.SetHogMode,
				AlphaHogMode = startSettings.AlphaHogMode,
				RotationHogMode = startSettings.RotationHogMode,
				PositionHogMode = startSettings.PositionHogMode,
				RestrictionHogMode = startSettings.RestrictionHogMode,
				ActionHogMode = startSettings.ActionHogMode,
				BlockerHogMode = startSettings.BlockerHogMode,
				ShuffleHogMode = startSettings.ShuffleHogMode,
				BonusHogMode = startSettings.BonusHogMode,
				BubbleHogMode = startSettings.BubbleHogMode,
				BananaModeIndex = startSettings.BananaModeIndex,

				SplitHogMode = startSettings.SplitHogMode,
				SizeHogMode = startSettings.SizeHogMode,
				ColorHogMode = startSettings.ColorHogMode,
				SameSizeRepeat = startSettings.SameSizeRepeat.IsJust ? startSettings.SameSizeRepeat.Value : ParamVariant.Param2,
				SameColorRepeat = startSettings.SameColorRepeat.IsJust ? startSettings.SameColorRepeat.Value : ParamVariant.Param2,
				TotalRepeat = startSettings.TotalRepeat,
				MatchTime = startSettings.MatchTimeS,
				RestrictionTimer = startSettings.RestrictionTimerS,
				UsedAtlasList = startSettings.UsedAtlasList.TraverseWithIndex().Aggregate(string.Empty, (s, pair) => s + (pair.IsFirst ? string.Empty : ",") + pair.Object),
			};
		}
	}
}
