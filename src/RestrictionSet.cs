namespace GameLogic
{
	/// <summary>
	/// The three restriction boxes of a level.
	/// </summary>
	public class RestrictionSet : SetInfo1<RestrictionSet> { public RestrictionSet() : base(3, 1) { } }
}
