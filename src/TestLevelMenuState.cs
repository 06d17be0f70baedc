/*
 * Each GUI pass draws the current episode, bounded previous and next buttons, and one button per
 * sublevel, labelled with the level index's ToString. Episode changes go through
 * LevelMenuState.ChangeEpisode with SetTestLevelMenuState as its action. The navigation arrows do
 * the same, and the close button returns to the test menu.
 */
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// Developer level menu drawn with GUILayout: every sublevel of the current episode opens,
	/// locked or not, and the episode buttons reach every episode, open or not.
	/// </summary>
	public class TestLevelMenuState : State
	{
		public TestLevelMenuState(StateMachineData stateMachineData, IStateMachine stateMachine) : base(stateMachineData, stateMachine)
		{
		}

		public override void OnEnter(AnimationTriggerType closeButtonAnimation, AnimationTriggerType leftArrowButtonAnimation, AnimationTriggerType rightArrowButtonAnimation)
		{
			EnterNavigationButtons(closeButtonAnimation, leftArrowButtonAnimation, rightArrowButtonAnimation,
				StateMachine.SetTestMenuState,
				() => LevelMenuState.ChangeEpisode(StateMachineData, -1, StateMachine.SetTestLevelMenuState),
				() => LevelMenuState.ChangeEpisode(StateMachineData, 1, StateMachine.SetTestLevelMenuState));
		}

		public override void OnGui()
		{
			var episode = StateMachineData.ProfileManager.CurrentEpisode;
			GUILayout.Label("Episode " + episode);
			var internalIndex = SetInfoHelper.EpisodeSet.GetInternalIndex(episode);
			// Button is called first so it is drawn on every pass; the bound then decides whether
			// a press counts. With 4 episodes, the internal indices run from 0 to 3: Previous is
			// ignored at 0, and Next is ignored at 3.
			if (GUILayout.Button("Previous episode") && internalIndex > 0)
			{
				LevelMenuState.ChangeEpisode(StateMachineData, -1, StateMachine.SetTestLevelMenuState);
			}

			if (GUILayout.Button("Next episode") && internalIndex < SetInfoHelper.EpisodeSet.Count - 1)
			{
				LevelMenuState.ChangeEpisode(StateMachineData, 1, StateMachine.SetTestLevelMenuState);
			}

			foreach (var sublevel in SetInfoHelper.SublevelSet)
			{
				var levelIndex = SetInfoHelper.GetLevelIndex(episode, sublevel);
				if (GUILayout.Button(levelIndex.ToString()))
				{
					LevelMenuState.OpenLevel(StateMachineData, StateMachine, levelIndex);
				}
			}
		}

		public override MusicType GetMusicType()
		{
			return MusicType.Unknown;
		}
	}
}
