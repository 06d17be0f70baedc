using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public abstract class FxController
	{
		protected FxController() { }
		public abstract FxProcessRender GetFxProcessRender(FxProcess fxProcess);
		public abstract void Execute(FxProcess fxProcess);
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
	}
}
