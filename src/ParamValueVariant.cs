namespace GameLogic
{
	/// <summary>
	/// A position within a set of a given size. HogProgress.GetRandom relies on the integer layout:
	/// Single = 1, Pair 2-3, Triple 4-6, Quad 7-10.
	/// </summary>
	public enum ParamValueVariant
	{
		SinglePosition1 = 1,
		PairPosition1 = 2, PairPosition2 = 3,
		TriplePosition1 = 4, TriplePosition2 = 5, TriplePosition3 = 6,
		QuadPosition1 = 7, QuadPosition2 = 8, QuadPosition3 = 9, QuadPosition4 = 10,
	}
}
