/*
 * Opens dialogue and message panels; HogController reads input only while IsStateFocused returns
 * true.
 */
using System;

namespace GameLogic
{
	public interface IStateMachineShowDialoguePanel
	{
		void ShowDialoguePanel(string text, Action onOk, Action onCancel);
		void ShowDialoguePanel(string text, Action onOk);
		void ShowMessagePanel(string text, MessagePanelGui.PanelSize size);
		bool IsStateFocused();
	}
}
