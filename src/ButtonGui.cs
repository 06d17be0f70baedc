using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ButtonGui : GameObjectGui
	{
		public ButtonGui(GameObject gameObject) : base(gameObject) { }
	}
}
