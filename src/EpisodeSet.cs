namespace GameLogic
{
	/// <summary>
	/// The episodes 1 to 20.
	/// </summary>
	public class EpisodeSet : SetInfo1<EpisodeSet> { public EpisodeSet() : base(20, 1) { } }
}
