/*
 * Switches the game's language to the one with the given id.
 */
namespace GameLogic
{
	public interface IStateMachineLocalization
	{
		void SwitchLanguage(string languageId);
	}
}
