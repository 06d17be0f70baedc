/*
 * Holds the read-only options a hog level starts with and turns the set, split, color and size
 * modes into list operations that TraverseSplitColorSize combines. For each position of the set
 * variant, that method nests one loop per operation. The number of tuples per position is
 * therefore the product of the operation lengths: Const and Zip yield one value each, and
 * Combinatoric yields a whole list. GetParamValueVariant and TraverseParamValue translate between
 * a variant with its positions and the combined ParamValueVariant enum. Both throw
 * ImpossibleCaseException on any case outside the variant.
 */
using System.Collections.Generic;
using System.Linq;
using DataBaseLib;
using Utils;

namespace GameLogic
{
	/// <summary>
	/// Filled once by the constructor. UsedAtlasList keeps the caller's list reference, so later
	/// changes to that list show through here.
	/// </summary>
	public class HogStartSettings
	{
		public readonly Index2<LevelSet> LevelIndex;
		public readonly int ItemGroupCount;
		public readonly ParamVariant SetHogMode;
		public readonly AlphaHogMode AlphaHogMode;
		public readonly RotationHogMode RotationHogMode;
		public readonly PositionHogMode PositionHogMode;
		public readonly RestrictionHogMode RestrictionHogMode;
		public readonly ActionHogMode ActionHogMode;
		public readonly BlockerHogMode BlockerHogMode;
		public readonly ShuffleHogMode ShuffleHogMode;
		public readonly BonusHogMode BonusHogMode;
		public readonly BubbleHogMode BubbleHogMode;
		public readonly SplitHogMode SplitHogMode;
		public readonly SizeHogMode SizeHogMode;
		public readonly ColorHogMode ColorHogMode;
		/// <summary>
		/// In the helpers below, Value is read only when the matching mode is PickSame.
		/// </summary>
		public readonly Maybe<ParamVariant> SameSizeRepeat;
		public readonly Maybe<ParamVariant> SameColorRepeat;
		public readonly int TotalRepeat;
		public readonly int MatchTimeS;
		public readonly int RestrictionTimerS;
		public readonly int BananaModeIndex;
		public readonly List<int> UsedAtlasList;

		/// <summary>
		/// Parameters come in a different order from the fields: split, color and size lead the
		/// modes, each followed by its repeat. Callers must follow this signature, not the field
		/// order.
		/// </summary>
		public HogStartSettings(
			Index2<LevelSet> levelIndex,
			int itemGroupCount,
			ParamVariant setHogMode,
			SplitHogMode splitHogMode, ColorHogMode colorHogMode, Maybe<ParamVariant> sameColorRepeat, SizeHogMode sizeHogMode,
			Maybe<ParamVariant> sameSizeRepeat, AlphaHogMode alphaHogMode, RotationHogMode rotationHogMode,
			PositionHogMode positionHogMode, RestrictionHogMode restrictionHogMode, ActionHogMode actionHogMode,
			BlockerHogMode blockerHogMode, ShuffleHogMode shuffleHogMode, BonusHogMode bonusHogMode, BubbleHogMode bubbleHogMode,
			int totalRepeat, int matchTimeS, int restrictionTimerS, List<int> usedAtlasList, int bananaModeIndex)
		{
			LevelIndex=levelIndex;
			ItemGroupCount=itemGroupCount;
			SetHogMode=setHogMode;
			AlphaHogMode=alphaHogMode;
			RotationHogMode=rotationHogMode;
			PositionHogMode=positionHogMode;
			RestrictionHogMode=restrictionHogMode;
			ActionHogMode=actionHogMode;
			BlockerHogMode=blockerHogMode;
			ShuffleHogMode=shuffleHogMode;
			BonusHogMode=bonusHogMode;
			BubbleHogMode=bubbleHogMode;
			SplitHogMode=splitHogMode;
			SizeHogMode=sizeHogMode;
			ColorHogMode=colorHogMode;
			SameSizeRepeat=sameSizeRepeat;
			SameColorRepeat=sameColorRepeat;
			TotalRepeat=totalRepeat;
			MatchTimeS=matchTimeS;
			RestrictionTimerS=restrictionTimerS;
			UsedAtlasList=usedAtlasList;
			BananaModeIndex=bananaModeIndex;
		}
	}

	public static class StartSettingsHelper
	{
		public static bool IsPickSame(this SizeHogMode sizeHogMode)
		{
			return sizeHogMode==SizeHogMode.PickSame;
		}

		public static bool IsPickSame(this ColorHogMode colorHogMode)
		{
			return colorHogMode==ColorHogMode.PickSame;
		}

		public static bool IsSingle(this SplitHogMode splitHogMode)
		{
			return splitHogMode==SplitHogMode.Single;
		}

		public static bool IsSingle(this SizeHogMode sizeHogMode)
		{
			return sizeHogMode==SizeHogMode.Single;
		}

		public static bool IsSingle(this ColorHogMode colorHogMode)
		{
			return colorHogMode==ColorHogMode.Single;
		}

		/// <summary>
		/// Single yields SinglePosition1 whatever the position. PickSame yields every value of the
		/// repeat variant, e.g. Three gives TriplePosition1 to TriplePosition3. Any other mode
		/// yields the set variant's value for the given position, e.g. set Two with Position2 gives
		/// PairPosition2. sameRepeatVariant.Value is read only in the PickSame branch, when the
		/// operator is built.
		/// </summary>
		public static IListOperation<ParamValue, ParamValueVariant> GetListOperator(this SizeHogMode sizeHogMode, Maybe<ParamVariant> sameRepeatVariant, ParamVariant setVariant)
		{
			if(sizeHogMode.IsSingle())
				return new ConstListOperation<ParamValue, ParamValueVariant>(ParamValueVariant.SinglePosition1);
			else if(sizeHogMode.IsPickSame())
				return new CombinatoricListOperation<ParamValue, ParamValueVariant>(sameRepeatVariant.Value.TraverseValues().ToList());
			else
				return new ZipListOperation<ParamValue, ParamValueVariant>((x=>                 GetParamValueVariant(setVariant, x        )));
		}

		/// <summary>
		/// Makes the same three-way choice as the size overload, keyed on the color mode.
		/// </summary>
		public static IListOperation<ParamValue, ParamValueVariant> GetListOperator(this ColorHogMode colorHogMode, Maybe<ParamVariant> sameRepeatVariant, ParamVariant setVariant)
		{
			if(colorHogMode.IsSingle())
				return new ConstListOperation<ParamValue, ParamValueVariant>(ParamValueVariant.SinglePosition1);
			else if(colorHogMode.IsPickSame())
				return new CombinatoricListOperation<ParamValue, ParamValueVariant>(sameRepeatVariant.Value.TraverseValues().ToList());
			else
				return new ZipListOperation<ParamValue, ParamValueVariant>(x =>               GetParamValueVariant(setVariant, x        ));
		}

		/// <summary>
		/// Split has no PickSame branch: Single yields SinglePosition1, and any other mode maps the
		/// position through the set variant.
		/// </summary>
		public static IListOperation<ParamValue, ParamValueVariant> GetListOperator(this SplitHogMode splitHogMode, ParamVariant setVariant)
		{
			if(splitHogMode.IsSingle())
				return new ConstListOperation<ParamValue, ParamValueVariant>(ParamValueVariant.SinglePosition1);
			else
				return new ZipListOperation<ParamValue, ParamValueVariant>(x =>               GetParamValueVariant(setVariant, x        ));
		}

		/// <summary>
		/// Always yields the set variant's value for the given position, so each tuple's set column
		/// matches the outer loop's position.
		/// </summary>
		public static IListOperation<ParamValue, ParamValueVariant> GetSetListOperator(ParamVariant setVariant)
		{
			return new ZipListOperation<ParamValue, ParamValueVariant>(x =>               GetParamValueVariant(setVariant, x        ));
		}

		/// <summary>
		/// Worked trace: set Two, split Single, color PickSame with repeat Three, size Different.
		/// For Position1, set gives PairPosition1, split gives SinglePosition1, color gives
		/// TriplePosition1 to 3 and size gives PairPosition1. That makes three tuples with setIndex
		/// 0, 1 and 2. Position2 repeats this with PairPosition2 and setIndex restarting at 0, for
		/// six tuples in all.
		/// </summary>
		public static IEnumerable<Cortege5<ParamValueVariant, ParamValueVariant, ParamValueVariant, ParamValueVariant, int>> TraverseSplitColorSize(
			ParamVariant setVariant, SplitHogMode splitHogMode, ColorHogMode colorHogMode, Maybe<ParamVariant> sameColorRepeatVariant, SizeHogMode sizeHogMode, Maybe<ParamVariant> sameSizeRepeatVariant)
		{
			// The operators are built once, before the loops. This is where a PickSame color or
			// size mode reads its repeat Maybe.
			var splitListOperator=splitHogMode.GetListOperator(setVariant);
			var setListOperator=StartSettingsHelper.GetSetListOperator(setVariant);
			var colorListOperator=colorHogMode.GetListOperator(sameColorRepeatVariant, setVariant);
			var sizeListOperator=sizeHogMode.GetListOperator(sameSizeRepeatVariant, setVariant);

			foreach(var paramValue in setVariant.TraverseParamValue())
			{
				// Reset for each position, so setIndex numbers the combinations within one
				// position, not across the whole sequence.
				int setIndex=0;

				foreach(var setParam in setListOperator.Traverse(paramValue))
				foreach(var split in splitListOperator.Traverse(paramValue))
				foreach(var color in colorListOperator.Traverse(paramValue))
				foreach(var size in sizeListOperator.Traverse(paramValue))
				{
					yield return new Cortege5<ParamValueVariant, ParamValueVariant, ParamValueVariant, ParamValueVariant, int>(setParam, split, color, size, setIndex);
					++setIndex;
				}
			}
		}

		/// <summary>
		/// Combines a variant and a position into one enum value. A position beyond the variant's
		/// size, such as Position3 with Two, throws, as does an unknown variant.
		/// </summary>
		public static ParamValueVariant GetParamValueVariant(this ParamVariant paramVariant, ParamValue paramValue)
		{
			switch(paramVariant)
			{
				case ParamVariant.One:
					switch(paramValue)
					{
						case ParamValue.Position1: return ParamValueVariant.SinglePosition1;
						default:                   throw new ImpossibleCaseException();
					}

				case ParamVariant.Two:
					switch(paramValue)
					{
						case ParamValue.Position1: return ParamValueVariant.PairPosition1;
						case ParamValue.Position2: return ParamValueVariant.PairPosition2;
						default:                   throw new ImpossibleCaseException();
					}

				case ParamVariant.Three:
					switch(paramValue)
					{
						case ParamValue.Position1: return ParamValueVariant.TriplePosition1;
						case ParamValue.Position2: return ParamValueVariant.TriplePosition2;
						case ParamValue.Position3: return ParamValueVariant.TriplePosition3;
						default:                   throw new ImpossibleCaseException();
					}

				case ParamVariant.Four:
					switch(paramValue)
					{
						case ParamValue.Position1: return ParamValueVariant.QuadPosition1;
						case ParamValue.Position2: return ParamValueVariant.QuadPosition2;
						case ParamValue.Position3: return ParamValueVariant.QuadPosition3;
						case ParamValue.Position4: return ParamValueVariant.QuadPosition4;
						default:                   throw new ImpossibleCaseException();
					}

				default:
					throw new ImpossibleCaseException();
			}
		}

		public static IEnumerable<ParamValueVariant> TraverseValues(this ParamVariant paramVariant)
		{
			// Yields the variant's positions in ascending order as combined values, e.g. Four
			// gives QuadPosition1 to QuadPosition4.
			return TraverseParamValue(paramVariant).Select(paramValue => GetParamValueVariant(paramVariant, paramValue));
		}

		/// <summary>
		/// Returns Position1 up to the variant's size in ascending order. The cases are listed out
		/// of order, but each array starts at Position1.
		/// </summary>
		public static IEnumerable<ParamValue> TraverseParamValue(this ParamVariant paramVariant)
		{
			switch(paramVariant)
			{
				case ParamVariant.Two:
					return new[]{
						ParamValue.Position1, 
						ParamValue.Position2};
				case ParamVariant.Three:
					return new[]{
						ParamValue.Position1, 
						ParamValue.Position2, 
						ParamValue.Position3};
				case ParamVariant.Four:
					return new[]{
						ParamValue.Position1, 
						ParamValue.Position2, 
						ParamValue.Position3, 
						ParamValue.Position4};
				case ParamVariant.One:
					return new[]{
						ParamValue.Position1};
				default:
					throw new ImpossibleCaseException();
			}
		}
	}
}
