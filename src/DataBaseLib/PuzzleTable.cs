namespace DataBaseLib
{
	/// <summary>
	/// The puzzle sublevel of an episode: the name of its picture in the puzzle bundles.
	/// </summary>
	public class PuzzleTable : DataBaseTable
	{
		public int Id;
		public int EpisodeIndex;
		public string PictureName;
	}
}
