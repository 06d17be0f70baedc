/*
 * A question panel created from the Gui/DialoguePanel prefab under a given parent. Its text and
 * two buttons are found by child name, and each button's click passes the matching stored action
 * to Close. Both actions start null until SetListener fills them. The panel forwards every frame's
 * update to both buttons so their animations run.
 */
using System;
using DataBaseLib;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// A question with OK and Cancel over the state; either button hides it and runs its action.
	/// </summary>
	public class DialoguePanelGui : WindowPanelGui
	{
		private readonly TextGui Text;
		private readonly AnimButtonGui OkButton;
		private readonly AnimButtonGui CancelButton;
		private Action OnOk;
		private Action OnCancel;

		private DialoguePanelGui(GameObject gameObject) : base(gameObject)
		{
			Text = new TextGui(GetChild("Text"));
			OkButton = new AnimButtonGui(GetChild("DialogueOkButton"));
			// The lambda reads OnOk when the click happens, so a SetListener call made after
			// construction still takes effect.
			OkButton.SetClickAction(() => Close(OnOk), SoundType.UIButtonClick);
			CancelButton = new AnimButtonGui(GetChild("DialogueCancelButton"));
			CancelButton.SetClickAction(() => Close(OnCancel), SoundType.UIButtonClick);
			// The panel is made visible as soon as it is built.
			SetVisible(true);
		}

		public static DialoguePanelGui Create(IStateMachineShowDialoguePanel stateMachine, GameObject parent)
		{
			return new DialoguePanelGui(RenderHelper.CreateGameObject("Gui/DialoguePanel", parent.transform));
		}

		public void SetListener(Action onOk, Action onCancel)
		{
			// Replaces both actions at once. Passing null for one leaves that button with no
			// action to run.
			OnOk = onOk;
			OnCancel = onCancel;
		}

		public void SetText(string text)
		{
			Text.SetText(text);
		}

		public override void OnUpdate(float elapse)
		{
			base.OnUpdate(elapse);
			OkButton.OnUpdate(elapse);
			CancelButton.OnUpdate(elapse);
		}
	}
}
