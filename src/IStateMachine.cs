/*
 * The full state machine: switching states, panels and language, plus reloading data and quitting.
 */
namespace GameLogic
{
	public interface IStateMachine : IStateMachineSwitcher, IStateMachineShowTooltipPanel, IStateMachineShowDialoguePanel, IStateMachineLocalization
	{
		void LoadOtherDataBase();
		void ExitGame();
	}
}
