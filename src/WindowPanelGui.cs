using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class WindowPanelGui : GameObjectGui
	{
		public WindowPanelGui(GameObject gameObject) : base(gameObject) { }
		public virtual void OnUpdate(float elapse) { throw new NotImplementedException(); }
		public void SetVisible(bool visible) { throw new NotImplementedException(); }
	}
}
