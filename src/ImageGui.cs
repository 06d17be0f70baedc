using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ImageGui : GameObjectGui
	{
		public ImageGui(GameObject gameObject) : base(gameObject) { }
		public void SetSprite(Sprite sprite) { throw new NotImplementedException(); }
	}
}
