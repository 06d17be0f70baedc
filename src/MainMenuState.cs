/*
 * The constructor finds its scene objects by name, loads the logo sprite from the asset bundle and
 * binds the buttons to state-machine transitions. OnEnter gives the shared navigation buttons only
 * a close handler and null for both arrows. OnUpdate must run every frame for the buttons and
 * settings panel. RefreshLocalization sets the Play label and the settings texts.
 */
using DataBaseLib;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// Play leads to the level menu and the store button to the store; the settings panel opens over
	/// the menu and the close button asks before it quits the game.
	/// </summary>
	public class MainMenuState : State
	{
		/// <summary>
		/// Other states, such as the store, test menu and settings window, pass this scene name to
		/// SetMainMenuState when they return here.
		/// </summary>
		public const string BackgroundScene = "mosaicBackground00";

		private readonly AnimButtonGui PlayButton;
		private readonly TextGui PlayText;
		private readonly AnimButtonGui StoreButton;
		private readonly SettingsPanelGui SettingsPanelGui;
		private readonly BlackShadePanelGui BlackShadePanelGui;

		public MainMenuState(AssetBundleManager assetBundleManager, StateMachineData stateMachineData, IStateMachine stateMachine) : base(stateMachineData, stateMachine)
		{
			new ImageGui(RenderHelper.Find("Logo")).SetSprite(assetBundleManager.Load<Sprite>(AssetBundleManager.AssetType.Logo, "logo"));

			PlayButton = new AnimButtonGui(RenderHelper.Find("PlayButton"));
			PlayButton.SetClickAction(stateMachine.SetLevelMenuState, SoundType.UIButtonClick);
			PlayText = new TextGui(PlayButton.GetChild("Text"));
			StoreButton = new AnimButtonGui(RenderHelper.Find("StoreButton"));
			// Passing false marks the store as not opened from a puzzle, so StoreState's close
			// button leads back to the main menu instead of the level menu.
			StoreButton.SetClickAction(() => stateMachine.SetStoreState(false), SoundType.UIButtonClick);

			// StateMachineData is passed again as the localizer. StateType.MainMenu makes the
			// settings window hide its main menu button, because that button is active only for
			// MainMenuBackButton.
			SettingsPanelGui = SettingsPanelGui.Find(SettingsWindowPanelGui.StateType.MainMenu, stateMachine, stateMachineData.ApplicationConfig, stateMachineData.SettingsManager, stateMachineData.CursorManager, assetBundleManager, stateMachineData);
			BlackShadePanelGui = BlackShadePanelGui.Find();
		}

		public override void OnEnter(AnimationTriggerType closeButtonAnimation, AnimationTriggerType leftArrowButtonAnimation, AnimationTriggerType rightArrowButtonAnimation)
		{
			EnterNavigationButtons(closeButtonAnimation, leftArrowButtonAnimation, rightArrowButtonAnimation, OnCloseButtonClick, null, null);
		}

		private void OnCloseButtonClick()
		{
			// Without focus the click is dropped. With focus the exit question opens, and ExitGame
			// is only handed to the dialogue as its callback, never called from here.
			if (!StateMachine.IsStateFocused()) return;
			StateMachine.ShowDialoguePanel(StateMachineData.GetLocalizedText(LocalizedTextType.ExitQuestion), StateMachine.ExitGame);
		}

		public override void OnUpdate(float elapse)
		{
			base.OnUpdate(elapse);
			PlayButton.OnUpdate(elapse);
			StoreButton.OnUpdate(elapse);
			SettingsPanelGui.OnUpdate(elapse);
		}

		public override void RefreshLocalization()
		{
			PlayText.SetText(StateMachineData.GetLocalizedText(LocalizedTextType.Play));
			SettingsPanelGui.RefreshLocalization();
		}

		/// <summary>
		/// Drawn with immediate-mode GUILayout, this returns true only on the GUI pass in which the
		/// button was pressed and the test menu state was set.
		/// </summary>
		public override bool OnCheatGui()
		{
			if (GUILayout.Button("Test menu"))
			{
				StateMachine.SetTestMenuState();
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
			return MusicType.Menu;
		}
	}
}
