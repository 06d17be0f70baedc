namespace DataBaseLib
{
	/// <summary>
	/// Base of the table records that XmlHelper reads.
	/// </summary>
	public class DataBaseTable
	{
	}
}
