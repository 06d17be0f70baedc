/*
 * Something that fills itself from one parsed XML node result.
 */
namespace DataBaseLib
{
	public interface IReader
	{
		void Read(XmlNodeResult xmlNodeResult);
	}
}
