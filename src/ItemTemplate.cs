using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ItemTemplate
	{
		public ItemTemplate(string textureName, Vector2 coner1, Vector2 coner2) { throw new NotImplementedException(); }
		public ItemTemplate(string atlasName, int x, int y, int countX, int countY) { throw new NotImplementedException(); }
		public string TextureName { get { throw new NotImplementedException(); } }
		public Vector2 Coner1 { get { throw new NotImplementedException(); } }
		public Vector2 Coner2 { get { throw new NotImplementedException(); } }
	}
}
