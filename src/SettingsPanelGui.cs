/*
 * Wraps the scene's SettingsPanel object. Its settings button runs Open, and the child settings
 * window receives Close as its close action. Both methods toggle the window's visibility and then
 * notify the optional listener. The owner must call OnUpdate every frame for the button and the
 * window, and RefreshLocalization to refresh the window's texts.
 */
using DataBaseLib;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// The settings button and the settings window it opens.
	/// </summary>
	public class SettingsPanelGui : GameObjectGui
	{
		/// <summary>
		/// Told when the settings window opens and closes, so a level can pause meanwhile.
		/// </summary>
		public interface IListener
		{
			void OnSettingsOpen();
			void OnSettingsClose();
		}

		private readonly AnimButtonGui SettingsButton;
		private readonly SettingsWindowPanelGui SettingsWindowPanelGui;
		/// <summary>
		/// May stay null; Open and Close check it before calling.
		/// </summary>
		private IListener Listener;

		private SettingsPanelGui(GameObject gameObject, SettingsWindowPanelGui.StateType stateType, IStateMachine stateMachine, ApplicationConfig applicationConfig, SettingsManager settingsManager, CursorManager cursorManager, AssetBundleManager assetBundleManager, ILocalizer localizer) : base(gameObject)
		{
			SettingsButton = new AnimButtonGui(GetChild("SettingsButton"));
			SettingsButton.SetClickAction(Open, SoundType.UIButtonClick);
			// Handing Close to the window means its close button takes the same path as this
			// class, which includes notifying the listener.
			SettingsWindowPanelGui = new SettingsWindowPanelGui(GetChild("SettingsWindow"), stateType, stateMachine, applicationConfig, settingsManager, cursorManager, assetBundleManager, localizer, Close);
		}

		public static SettingsPanelGui Find(SettingsWindowPanelGui.StateType stateType, IStateMachine stateMachine, ApplicationConfig applicationConfig, SettingsManager settingsManager, CursorManager cursorManager, AssetBundleManager assetBundleManager, ILocalizer localizer)
		{
			return new SettingsPanelGui(RenderHelper.Find("SettingsPanel"), stateType, stateMachine, applicationConfig, settingsManager, cursorManager, assetBundleManager, localizer);
		}

		public void SetListener(IListener listener)
		{
			Listener = listener;
		}

		public void OnUpdate(float elapse)
		{
			SettingsButton.OnUpdate(elapse);
			SettingsWindowPanelGui.OnUpdate(elapse);
		}

		public void RefreshLocalization()
		{
			SettingsWindowPanelGui.RefreshLocalization();
		}

		private void Open()
		{
			SettingsWindowPanelGui.SetVisible(true);
			if (Listener != null) Listener.OnSettingsOpen();
		}

		private void Close()
		{
			SettingsWindowPanelGui.SetVisible(false);
			if (Listener != null) Listener.OnSettingsClose();
		}
	}
}
