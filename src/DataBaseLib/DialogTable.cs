namespace DataBaseLib
{
	/// <summary>
	/// One line of an episode's character dialogue, in the language of the file it was read from;
	/// Order sorts the lines of an episode.
	/// </summary>
	public class DialogTable : DataBaseTable
	{
		public int Id;
		public int EpisodeIndex;
		public int Order;
		public DialogPersType Pers;
		public DialogDirectionType Direction;
		public string Text;
	}
}
