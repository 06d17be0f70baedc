using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class AnimButtonGui : ButtonGui
	{
		public AnimButtonGui(GameObject gameObject) : base(gameObject) { }
		public void SetClickAction(Action action, SoundType soundType) { throw new NotImplementedException(); }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
	}
}
