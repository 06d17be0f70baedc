using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class CounterPanelGui
	{
		public static CounterPanelGui Find() { throw new NotImplementedException(); }
		public void Set(int count) { throw new NotImplementedException(); }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
	}
}
