using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class TextGui : GameObjectGui
	{
		public TextGui(GameObject gameObject) : base(gameObject) { }
		public void SetText(string text) { throw new NotImplementedException(); }
		public void SetColor(UnityEngine.Color color) { throw new NotImplementedException(); }
	}
}
