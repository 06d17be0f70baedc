using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class HogController : HogGridManager.IListener, LoseWindowPanelGui.IListener, WinWindowPanelGui.IListener, InstructionWindowPanelGui.IListener, SettingsPanelGui.IListener
	{
		public HogController(LoseWindowPanelGui loseWindowPanelGui, WinWindowPanelGui winWindowPanelGui, InstructionWindowPanelGui instructionWindowPanelGui, SettingsPanelGui settingsPanelGui, ScoreContainerGui scoreContainerGui, PipelineController pipelineController, ZtmlPanelGui ztmlPanelGui, IStateMachine stateMachine, ILocalizer localizer, ProfileManager profileManager, HogSceneHierarchy sceneHierarchy, HogGridManager gridManager, HogProgress progress, HogFxManager fxManager, FireworkManager fireworkManager) { throw new NotImplementedException(); }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
		public void RefreshLocalization() { throw new NotImplementedException(); }
		public bool OnCheatGui() { throw new NotImplementedException(); }
		public void OnCloseButtonClick() { throw new NotImplementedException(); }
		public void OnInstructionButtonClick() { throw new NotImplementedException(); }
		public void OnWinPanelReplayButtonClick() { throw new NotImplementedException(); }
		public void OnWinPanelOkButtonClick() { throw new NotImplementedException(); }
		public void OnInstructionOkButtonClick() { throw new NotImplementedException(); }
		public void OnHintButtonClick() { throw new NotImplementedException(); }
		public void OnLosePanelOkButtonClick() { throw new NotImplementedException(); }
		public void OnSettingsOpen() { throw new NotImplementedException(); }
		public void OnSettingsClose() { throw new NotImplementedException(); }
	}
}
