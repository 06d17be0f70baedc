using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class SettingsPanelGui
	{
		public interface IListener
		{
			void OnSettingsOpen();
			void OnSettingsClose();
		}
		public static SettingsPanelGui Find(SettingsWindowPanelGui.StateType stateType, IStateMachine stateMachine, ApplicationConfig applicationConfig, SettingsManager settingsManager, CursorManager cursorManager, AssetBundleManager assetBundleManager, ILocalizer localizer) { throw new NotImplementedException(); }
		public void SetListener(IListener listener) { throw new NotImplementedException(); }
	}
}
