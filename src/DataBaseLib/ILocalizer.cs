/*
 * Turns a text key into text in the current language, and an integer into its localized number
 * form.
 */
namespace DataBaseLib
{
	public interface ILocalizer
	{
		string GetLocalizedText(LocalizedTextType type);
		string GetLocalizedNumber(int number);
	}
}
