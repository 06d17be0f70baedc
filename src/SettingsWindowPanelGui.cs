/*
 * Builds every control once in the constructor and routes each one through AddButton, so OnUpdate
 * can tick them all from one list. The object starts inactive. After a language switch,
 * RefreshLocalization must run to move the flag highlight and reapply the cursor check and the
 * texts.
 */
using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// Language flags, the custom cursor toggle and, in a level, a button back to the main menu.
	/// </summary>
	public class SettingsWindowPanelGui : WindowPanelGui
	{
		public enum StateType { MainMenu, MainMenuBackButton }

		private readonly SettingsManager SettingsManager;
		private readonly CursorManager CursorManager;
		private readonly ILocalizer Localizer;
		private readonly List<AnimButtonGui> Buttons = new List<AnimButtonGui>();
		/// <summary>
		/// Maps each language id to the Selected marker inside its flag. RefreshLocalization shows
		/// only the marker whose key equals the language setting: with flags en and de and the
		/// setting de, only de's marker is active.
		/// </summary>
		private readonly Dictionary<string, GameObjectGui> SelectedFlags = new Dictionary<string, GameObjectGui>();
		private readonly GameObjectGui CustomCursorCheck;
		private readonly TextGui CustomCursorText;
		private readonly TextGui MainMenuText;

		public SettingsWindowPanelGui(GameObject gameObject, StateType stateType, IStateMachine stateMachine, ApplicationConfig applicationConfig, SettingsManager settingsManager, CursorManager cursorManager, AssetBundleManager assetBundleManager, ILocalizer localizer, Action onClose) : base(gameObject)
		{
			SettingsManager = settingsManager;
			CursorManager = cursorManager;
			Localizer = localizer;

			AddButton(GetChild("SettingsCloseButton"), onClose);

			var flags = GetChild("Flags").transform;
			foreach (var languageId in applicationConfig.UsedLanguageList)
			{
				var flag = RenderHelper.CreateGameObject("Gui/FlagButton", flags);
				flag.name = "Flag_" + languageId;
				new ImageGui(flag).SetSprite(assetBundleManager.Load<Sprite>(AssetBundleManager.AssetType.LocalizationFlag, languageId, "flag"));
				// Each lambda captures its own languageId, because a foreach variable is fresh per
				// iteration from C# 5 on. If an id appears twice in the config, the later marker
				// replaces the earlier one in the map, and the first flag's marker is then never
				// refreshed.
				SelectedFlags[languageId] = new GameObjectGui(AddButton(flag, () => stateMachine.SwitchLanguage(languageId)).GetChild("Selected"));
			}

			var customCursorButton = AddButton(GetChild("CustomCursorButton"), ToggleCustomCursor);
			CustomCursorCheck = new GameObjectGui(customCursorButton.GetChild("Check"));
			CustomCursorText = new TextGui(customCursorButton.GetChild("Text"));

			var mainMenuButton = AddButton(GetChild("MainMenuButton"), () => stateMachine.SetMainMenuState(MainMenuState.BackgroundScene));
			mainMenuButton.SetActive(stateType == StateType.MainMenuBackButton);
			MainMenuText = new TextGui(mainMenuButton.GetChild("Text"));

			SetActive(false);
		}

		private AnimButtonGui AddButton(GameObject gameObject, Action action)
		{
			var button = new AnimButtonGui(gameObject);
			button.SetClickAction(action, SoundType.UIButtonClick);
			Buttons.Add(button);
			return button;
		}

		private void ToggleCustomCursor()
		{
			// Flips the cursor setting on CursorManager and mirrors it in the check mark at once,
			// without waiting for RefreshLocalization.
			CursorManager.UseCustomCursor = !CursorManager.UseCustomCursor;
			CustomCursorCheck.SetActive(CursorManager.UseCustomCursor);
		}

		public override void OnUpdate(float elapse)
		{
			base.OnUpdate(elapse);
			foreach (var button in Buttons)
			{
				button.OnUpdate(elapse);
			}
		}

		public void RefreshLocalization()
		{
			foreach (var flag in SelectedFlags)
			{
				flag.Value.SetActive(flag.Key == SettingsManager.LanguageId.Value);
			}

			CustomCursorCheck.SetActive(CursorManager.UseCustomCursor);
			CustomCursorText.SetText(Localizer.GetLocalizedText(LocalizedTextType.CustomCursor));
			MainMenuText.SetText(Localizer.GetLocalizedText(LocalizedTextType.MainMenu));
		}
	}
}
