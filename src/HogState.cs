/*
 * Builds and holds every object of the hog gameplay state and drives them each frame. The
 * constructor first creates the scene hierarchy and finds the GUI panels. It then builds progress,
 * grid, fireworks, pipeline and effects in dependency order and creates HogController from all of
 * them. Finally it registers the controller as listener on the grid and four panels. Each update
 * advances effects, then the grid, then the controller.
 */
using DataBaseLib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Utils;

namespace GameLogic
{
	public class HogState: State
	{
		private readonly HogController Controller;
		private readonly HogStartSettings StartSettings;
		private readonly LoseWindowPanelGui LoseWindowPanelGui;
		private readonly WinWindowPanelGui WinWindowPanelGui;
		private readonly InstructionWindowPanelGui InstructionWindowPanelGui;
		private readonly SettingsPanelGui SettingsPanelGui;
		private readonly ShadePanelGui ShadePanelGui;
		private readonly BlackShadePanelGui BlackShadePanelGui;
		private readonly HogGridManager GridManager;
		private readonly HogFxManager FxManager;
		private readonly HogProgress Progress;
		private readonly HogSceneHierarchy SceneHierarchy;
		private readonly FireworkManager FireworkManager;
		private readonly ScoreContainerGui ScoreContainerGui;
		private readonly PipelineController PipelineController;

		public HogState(
			HogStartSettings hogStartSettings, StateMachineData stateMachineData, IStateMachine stateMachine): base(stateMachineData, stateMachine)
		{
			// Created first because the score container, the grid manager and the firework manager
			// all take it or its HogCenter.
			SceneHierarchy=new HogSceneHierarchy();
			
			LoseWindowPanelGui=LoseWindowPanelGui.Find(stateMachineData);

			WinWindowPanelGui=WinWindowPanelGui.Find(stateMachineData.ProfileManager, stateMachineData);

			// stateMachineData is passed as the localizer that the instruction panel uses for its
			// texts.
			InstructionWindowPanelGui=InstructionWindowPanelGui.Find(hogStartSettings, stateMachineData);

			BlackShadePanelGui=BlackShadePanelGui.Find();

			SettingsPanelGui=SettingsPanelGui.Find(SettingsWindowPanelGui.StateType.MainMenuBackButton, stateMachine, stateMachineData.ApplicationConfig, stateMachineData.SettingsManager, stateMachineData.CursorManager, stateMachineData.AssetBundleManager, stateMachineData);

			ScoreContainerGui=ScoreContainerGui.Find(SceneHierarchy, stateMachineData);
			
			ShadePanelGui=ShadePanelGui.Find();
			
			// Built before the grid manager and the pipeline controller, which both receive it.
			Progress=new HogProgress(hogStartSettings, stateMachineData.Data.ItemDatabase, stateMachineData.ProfileManager, stateMachine);
			
			GridManager=new HogGridManager(stateMachineData, stateMachineData.AssetBundleManager, stateMachine, Progress, SceneHierarchy);

			FireworkManager=new FireworkManager(SceneHierarchy.HogCenter, -18);

			PipelineController=new PipelineController(Progress);
			
			// Built after every panel and manager it receives, so it must stay below them.
			FxManager=new HogFxManager(GridManager, LoseWindowPanelGui, WinWindowPanelGui, FireworkManager, ShadePanelGui, InstructionWindowPanelGui, ScoreContainerGui, PipelineController);

			StartSettings=hogStartSettings;
			
			// Created last because it takes every component above, and the SetListener calls that
			// follow need it to exist.
			Controller=new HogController(LoseWindowPanelGui, WinWindowPanelGui, InstructionWindowPanelGui, SettingsPanelGui, ScoreContainerGui, PipelineController, ShadePanelGui, stateMachine, stateMachineData, StateMachineData.ProfileManager, SceneHierarchy, GridManager, Progress, FxManager, FireworkManager);
			
			// Listeners are attached here rather than at construction, because the controller did
			// not yet exist when these components were built.
			GridManager.SetListener(Controller);
			LoseWindowPanelGui.SetListener(Controller);
			WinWindowPanelGui.SetListener(Controller);
			InstructionWindowPanelGui.SetListener(Controller);
			SettingsPanelGui.SetListener(Controller);
		}

		public override void OnUpdate(float elapse)
		{
			// Per frame, effects update first, then the grid, then the controller.
			FxManager.OnUpdate(elapse);

			GridManager.OnUpdate(elapse);
			
			Controller.OnUpdate(elapse);
		}

		public override void RefreshLocalization()
		{
			Controller.RefreshLocalization();
		}

		/// <summary>
		/// Entering the state does nothing; all setup happens in the constructor.
		/// </summary>
		public override void OnEnter(AnimationTriggerType closeButtonAnimation, AnimationTriggerType leftArrowButtonAnimation, AnimationTriggerType rightArrowButtonAnimation)
		{
		}
		
		public override bool OnCheatGui()
		{
			return Controller.OnCheatGui();
		}

		public override BlackShadePanelGui GetBlackShadePanelGui()
		{
			return BlackShadePanelGui;
		}
		
		public override MusicType GetMusicType()
		{
			return MusicType.Gameplay;
		}
	}
}
