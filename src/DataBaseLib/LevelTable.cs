/*
 * A database row for one level. It gives the level's place (episode and sublevel index), its name
 * and item group count, the chosen variant of every gameplay mode, and its repeat count, match
 * time, restriction timer, atlas list and banana mode index.
 */
namespace DataBaseLib
{
	public class LevelTable : DataBaseTable
	{
		public int Id;
		public string Name;
		public int EpisodeIndex;
		public int SublevelIndex;
		public int ItemGroupCount;
		public ParamVariant SetHogMode;
		public SplitHogMode SplitHogMode;
		public ColorHogMode ColorHogMode;
		public ParamVariant SameColorRepeat;
		public SizeHogMode SizeHogMode;
		public ParamVariant SameSizeRepeat;
		public AlphaHogMode AlphaHogMode;
		public RotationHogMode RotationHogMode;
		public PositionHogMode PositionHogMode;
		public RestrictionHogMode RestrictionHogMode;
		public ActionHogMode ActionHogMode;
		public BlockerHogMode BlockerHogMode;
		public ShuffleHogMode ShuffleHogMode;
		public BonusHogMode BonusHogMode;
		public BubbleHogMode BubbleHogMode;
		public int TotalRepeat;
		public int MatchTime;
		public int RestrictionTimer;
		public string UsedAtlasList;
		public int BananaModeIndex;
	}
}
