using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class BlackZtmlPanelGui
	{
		public static BlackZtmlPanelGui Find() { throw new NotImplementedException(); }
		public void Show() { throw new NotImplementedException(); }
		public bool Showed() { throw new NotImplementedException(); }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
	}
}
