using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class MessagePanelGui
	{
		public enum PanelSize { }
		public static MessagePanelGui Create(PanelSize size, GameObject parent) { throw new NotImplementedException(); }
		public void SetText(string text) { throw new NotImplementedException(); }
		public void SetOnCloseAction(Action onClose) { throw new NotImplementedException(); }
		public bool DoesNotExist() { throw new NotImplementedException(); }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
		public bool Hided() { throw new NotImplementedException(); }
		public void Destroy() { throw new NotImplementedException(); }
	}
}
