/*
 * A database row for one episode: its id and its episode index.
 */
namespace DataBaseLib
{
	public class EpisodeTable : DataBaseTable
	{
		public int Id;
		public int EpisodeIndex;
	}
}
