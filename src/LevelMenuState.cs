/*
 * Builds the level menu for the profile's current episode. For each sublevel it finds the button
 * Sublevel<n> in the scene and shows its lock and completed marks from the profile. It labels the
 * button with the level index and sets a click that opens the level only when unlocked. OnEnter
 * wires the close button to the main menu and the arrows to ChangeEpisode; that changes the
 * profile's episode and then asks for the level-menu state again, which builds a fresh menu.
 * OnUpdate ticks every sublevel button so it animates.
 */
using System.Collections.Generic;
using DataBaseLib;
using GameLogic.Puzzling.Data;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// The current episode's sublevels: locked ones stay shut, open ones start their level; the
	/// arrows move between episodes and the close button goes back to the main menu.
	/// </summary>
	public class LevelMenuState : State
	{
		private readonly Index1<EpisodeSet> Episode;
		private readonly List<AnimButtonGui> SublevelButtons = new List<AnimButtonGui>();
		private readonly BlackShadePanelGui BlackShadePanelGui;

		public LevelMenuState(StateMachineData stateMachineData, IStateMachine stateMachine) : base(stateMachineData, stateMachine)
		{
			var profileManager = stateMachineData.ProfileManager;
			// The episode is read once here, so a later change to CurrentEpisode shows only when
			// the state is built again.
			Episode = profileManager.CurrentEpisode;

			foreach (var sublevel in SetInfoHelper.SublevelSet)
			{
				var levelIndex = SetInfoHelper.GetLevelIndex(Episode, sublevel);
				// opened is captured per sublevel, so each button's lambda keeps the lock state
				// from build time.
				var opened = profileManager.IsSublevelOpened(levelIndex);
				var button = new AnimButtonGui(RenderHelper.Find("Sublevel" + sublevel.Value));
				new GameObjectGui(button.GetChild("Lock")).SetActive(!opened);
				new GameObjectGui(button.GetChild("Completed")).SetActive(profileManager.IsSublevelCompleted(levelIndex));
				new TextGui(button.GetChild("Text")).SetText(levelIndex.ToString());
				button.SetClickAction(() =>
				{
					// Clicking a locked button still runs the action, but it opens nothing.
					if (opened) OpenLevel(stateMachineData, stateMachine, levelIndex);
				}, SoundType.UIButtonClick);

				SublevelButtons.Add(button);
			}

			BlackShadePanelGui = BlackShadePanelGui.Find();
		}

		/// <summary>
		/// The puzzle sublevel opens the puzzle; every other sublevel a hidden-object level.
		/// </summary>
		public static void OpenLevel(StateMachineData stateMachineData, IStateMachine stateMachine, Index2<LevelSet> levelIndex)
		{
			// Compares the sublevel part of the two-part level index with the puzzle's sublevel
			// number.
			if (SetInfoHelper.GetSublevelIndex(levelIndex) == GameplayHelper.PuzzleIndex)
			{
				// The puzzle gets only the episode index.
				stateMachine.SetPuzzleState(new PuzzleStartSettings(SetInfoHelper.GetEpisodeIndex(levelIndex)));
			}
			else
			{
				// A hidden-object level takes its start settings from the data for that level
				// index.
				stateMachine.SetHogState(stateMachineData.Data.GetLevelStartSettings(levelIndex));
			}
		}

		/// <summary>
		/// The menu is built again for the other episode, so the arrows follow the new episode.
		/// </summary>
		public static void ChangeEpisode(StateMachineData stateMachineData, int step, System.Action setState)
		{
			var profileManager = stateMachineData.ProfileManager;
			// The episode value moves by step; episode 2 with step -1 becomes 1. setState then
			// builds the menu for it.
			profileManager.CurrentEpisode = new Index1<EpisodeSet>(profileManager.CurrentEpisode.Value + step);
			setState();
		}

		public override void OnEnter(AnimationTriggerType closeButtonAnimation, AnimationTriggerType leftArrowButtonAnimation, AnimationTriggerType rightArrowButtonAnimation)
		{
			// The three actions go in order to the close button, the left arrow and the right
			// arrow.
			EnterNavigationButtons(closeButtonAnimation, leftArrowButtonAnimation, rightArrowButtonAnimation,
				() => StateMachine.SetMainMenuState(MainMenuState.BackgroundScene),
				() => ChangeEpisode(StateMachineData, -1, StateMachine.SetLevelMenuState),
				() => ChangeEpisode(StateMachineData, 1, StateMachine.SetLevelMenuState));
		}

		public override void OnUpdate(float elapse)
		{
			base.OnUpdate(elapse);
			foreach (var button in SublevelButtons)
			{
				button.OnUpdate(elapse);
			}
		}

		public override bool OnCheatGui()
		{
			// A debug button that switches to the test level menu.
			if (GUILayout.Button("Test level menu"))
			{
				StateMachine.SetTestLevelMenuState();
				return true;
			}

			return false;
		}

		public override BlackShadePanelGui GetBlackShadePanelGui()
		{
			return BlackShadePanelGui;
		}

		public override MusicType GetMusicType()
		{
			// The level menu plays the menu music.
			return MusicType.Menu;
		}
	}
}
