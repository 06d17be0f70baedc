using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class DialoguePanelGui
	{
		public static DialoguePanelGui Create(IStateMachineShowDialoguePanel stateMachine, GameObject parent) { throw new NotImplementedException(); }
		public void SetListener(Action onOk, Action onCancel) { throw new NotImplementedException(); }
		public void SetText(string text) { throw new NotImplementedException(); }
		public bool DoesNotExist() { throw new NotImplementedException(); }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
		public bool Hided() { throw new NotImplementedException(); }
		public void Destroy() { throw new NotImplementedException(); }
	}
}
