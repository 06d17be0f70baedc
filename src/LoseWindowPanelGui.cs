/*
 * Wraps the scene object named LoseWindowPanelGui. The constructor binds the caption and OK button
 * children and deactivates the object. RefreshLocalization fills the caption, and OnUpdate must
 * run every frame for the button to animate.
 */
using DataBaseLib;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// Shown when the time runs out; its OK button retries the level.
	/// </summary>
	public class LoseWindowPanelGui : WindowPanelGui
	{
		public interface IListener
		{
			void OnLosePanelOkButtonClick();
		}

		private readonly ILocalizer Localizer;
		private readonly TextGui Caption;
		private readonly AnimButtonGui OkButton;

		private LoseWindowPanelGui(ILocalizer localizer, GameObject gameObject) : base(gameObject)
		{
			Localizer = localizer;
			Caption = new TextGui(new GameObjectGui(GetChild("CaptionFrame")).GetChild("Caption"));
			OkButton = new AnimButtonGui(GetChild("OkButton"));
			SetActive(false);
		}

		public static LoseWindowPanelGui Find(ILocalizer localizer)
		{
			return new LoseWindowPanelGui(localizer, RenderHelper.Find("LoseWindowPanelGui"));
		}

		public void SetListener(IListener listener)
		{
			// The listener must not be null, because its method is bound to the button here.
			OkButton.SetClickAction(listener.OnLosePanelOkButtonClick, SoundType.UIButtonClick);
		}

		public void RefreshLocalization()
		{
			Caption.SetText(Localizer.GetLocalizedText(LocalizedTextType.HogInfo_LosePanelCaption));
		}

		public override void OnUpdate(float elapse)
		{
			base.OnUpdate(elapse);
			OkButton.OnUpdate(elapse);
		}

		public void Show()
		{
			SetVisible(true);
		}

		public void Hide()
		{
			SetVisible(false);
		}
	}
}
