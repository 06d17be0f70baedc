/*
 * Instantiates a prefab under the given parent; its path is Gui/MessagePanel followed by the size
 * name, so PanelSize.Small loads Gui/MessagePanelSmall. OnUpdate must run every frame for the
 * close button.
 */
using System;
using DataBaseLib;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// A text with a close button over the state, in a window of the given size.
	/// </summary>
	public class MessagePanelGui : WindowPanelGui
	{
		public enum PanelSize { Small }

		private readonly TextGui Text;
		private readonly AnimButtonGui CloseButton;
		private Action OnClose;

		private MessagePanelGui(GameObject gameObject) : base(gameObject)
		{
			Text = new TextGui(GetChild("Text"));
			CloseButton = new AnimButtonGui(GetChild("MessageCloseButton"));
			// OnClose is read when the click happens, not now, so SetOnCloseAction may come after
			// construction. If no action was ever set, Close gets null.
			CloseButton.SetClickAction(() => Close(OnClose), SoundType.UIButtonClick);
			SetVisible(true);
		}

		public static MessagePanelGui Create(PanelSize size, GameObject parent)
		{
			return new MessagePanelGui(RenderHelper.CreateGameObject("Gui/MessagePanel" + size, parent.transform));
		}

		public void SetText(string text)
		{
			Text.SetText(text);
		}

		public void SetOnCloseAction(Action onClose)
		{
			OnClose = onClose;
		}

		public override void OnUpdate(float elapse)
		{
			base.OnUpdate(elapse);
			CloseButton.OnUpdate(elapse);
		}
	}
}
