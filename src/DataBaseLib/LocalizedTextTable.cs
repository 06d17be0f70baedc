/*
 * One localized text row: its id, its text key and the text.
 */
namespace DataBaseLib
{
	public class LocalizedTextTable : DataBaseTable
	{
		public int Id;
		public LocalizedTextType Type;
		public string Text;
	}
}
