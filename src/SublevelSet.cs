namespace GameLogic
{
	/// <summary>
	/// The sublevels 1 to 7 of an episode; the last one is the puzzle.
	/// </summary>
	public class SublevelSet : SetInfo1<SublevelSet> { public SublevelSet() : base(7, 1) { } }
}
