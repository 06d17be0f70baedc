/*
 * Each enum is one level setting, read from a level row by its integer value. Every enum except
 * ParamVariant has a member at 0, so a zero-initialized field reads as the off or single mode.
 * ParamVariant starts at 1, and each of its Param names sits one number above its place: Param2
 * equals One.
 */
namespace DataBaseLib
{
	// The level modes. Names written on one line with the same value are aliases of one mode:
	// the level tables and the code use several generations of names.

	public enum ParamVariant { One = 1, Param2 = 1, Two = 2, Param3 = 2, Three = 3, Param4 = 3, Four = 4 }

	public enum SplitHogMode { Single = 0, Off = 0, NoSplit = 0, SplitHorizontal = 1, Rarely = 1, SplitVertical = 2, Rarely2 = 2 }

	public enum ColorHogMode
	{
		Single = 0, Normal = 0, Rainbow = 0,
		PickSame = 1, Monochrome = 1,
		PickDifferent = 2, MonochromeDifferent = 2, DifferentByBlockType = 2,
		Mixed = 3, WasteAsset = 3,
		/// <summary>
		/// Value 4 carries four names, the most of any value in these enums.
		/// </summary>
		MonochromePair = 4, MonochromeRandom = 4, OneSameOneAny = 4, ColorAccent = 4,
	}

	public enum SizeHogMode { Single = 0, Normal = 0, Off = 0, PickSame = 1, On = 1, PickDifferent = 2, Different = 2, Semi = 2 }

	public enum AlphaHogMode { Opaque = 0, NoAlpha = 0, Transparent = 1 }

	public enum RotationHogMode { Off = 0, NoRotation = 0, Diagonal = 1 }

	public enum PositionHogMode { Broad = 0, Simple = 0, Narrow = 1, OneHeap = 1, Heap = 2, SeveralHeap = 2 }

	public enum RestrictionHogMode { None = 0, Off = 0, NoRestriction = 0, NoRestrictions = 0, RestrictionShape = 1, Monochrome = 1, RestrictionColor = 2 }

	/// <summary>
	/// There are four distinct values, 0 to 3. Casting an int outside that range still gives a
	/// value, just with no name.
	/// </summary>
	public enum ActionHogMode { Off = 0, NoActions = 0, Distractor = 1, RemoveWaste = 1, All = 1, Waste = 2, AddWaste = 2, Interacts = 2, Necessary = 3, AddNessesary = 3, Randoms = 3 }

	public enum BlockerHogMode { None = 0, Off = 0, NoBlocker = 0, HasBlocker = 1 }

	public enum ShuffleHogMode { Off = 0, NoShuffle = 0, Shuffle = 1, Disappear = 1 }

	/// <summary>
	/// Only two values exist here, 0 for no bonus and 1 for every bonus name.
	/// </summary>
	public enum BonusHogMode { NoBonus = 0, On = 1, TimeBonus = 1, Splashing = 1 }

	public enum BubbleHogMode { Off = 0, NoBubble = 0, On = 1, HasBubble = 1 }
}
