/*
 * A press on Load other database counts only while the state has focus, and a small message panel
 * confirms it. The other two buttons work without a focus check. OnEnter is empty, so no
 * navigation buttons get handlers here.
 */
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// Developer menu drawn with GUILayout: load the other database, pick any level, or go back.
	/// </summary>
	public class TestMenuState : State
	{
		public TestMenuState(StateMachineData stateMachineData, IStateMachine stateMachine) : base(stateMachineData, stateMachine)
		{
		}

		public override void OnEnter(AnimationTriggerType closeButtonAnimation, AnimationTriggerType leftArrowButtonAnimation, AnimationTriggerType rightArrowButtonAnimation)
		{
		}

		public override void OnGui()
		{
			GUILayout.Label("Test menu");
			// Button is evaluated first so it stays drawn on every pass even without focus.
			if (GUILayout.Button("Load other database") && StateMachine.IsStateFocused())
			{
				StateMachine.LoadOtherDataBase();
				StateMachine.ShowMessagePanel("Other database loaded", MessagePanelGui.PanelSize.Small);
			}

			if (GUILayout.Button("Levels"))
			{
				StateMachine.SetTestLevelMenuState();
			}

			if (GUILayout.Button("Main menu"))
			{
				StateMachine.SetMainMenuState(MainMenuState.BackgroundScene);
			}
		}

		public override MusicType GetMusicType()
		{
			return MusicType.Unknown;
		}
	}
}
