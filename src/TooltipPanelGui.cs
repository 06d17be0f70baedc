using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class TooltipPanelGui
	{
		public static TooltipPanelGui Create(GameObject parent) { throw new NotImplementedException(); }
		public void Show(string text, XVector2<RealScreenSpace> position) { throw new NotImplementedException(); }
		public void Hide() { throw new NotImplementedException(); }
		public bool DoesNotExist() { throw new NotImplementedException(); }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
		public bool Hidden() { throw new NotImplementedException(); }
		public void Destroy() { throw new NotImplementedException(); }
	}
}
