/*
 * Holds the language and custom cursor settings under their keys. The language default comes from
 * the constructor, and the cursor default is true.
 */
namespace GameLogic
{
	public class SettingsManager
	{
		public readonly Setting<string> LanguageId;
		public readonly Setting<bool> UseCustomCursor = new Setting<bool>("UseCustomCursor", true);

		public SettingsManager(string defaultLanguageId)
		{
			LanguageId = new Setting<string>("LanguageId", defaultLanguageId);
		}
	}
}
