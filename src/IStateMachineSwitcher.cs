/*
 * Moves the game to another screen state. The level states take start settings, the main menu a
 * background scene name, and the store a flag for whether it was opened from a puzzle.
 */
using GameLogic.Puzzling.Data;

namespace GameLogic
{
	public interface IStateMachineSwitcher
	{
		void SetSplashScreenState();
		void SetAssetBundleLoadingState();
		void SetMainMenuState(string backgroundScene);
		void SetLevelMenuState();
		void SetHogState(HogStartSettings hogStartSettings);
		void SetPuzzleState(PuzzleStartSettings puzzleStartSettings);
		void SetStoreState(bool fromPuzzle);
		void SetTestMenuState();
		void SetTestLevelMenuState();
	}
}
