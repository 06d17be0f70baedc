namespace GameLogic
{
	/// <summary>
	/// A position within a set (the first, second... item of a pair, triple or quad).
	/// </summary>
	public enum ParamValue { Position1, Position2, Position3, Position4 }
}
