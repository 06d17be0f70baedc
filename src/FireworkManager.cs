using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class FireworkManager
	{
		public FireworkManager(GameObject parent, float z) { throw new NotImplementedException(); }
		public void Start() { throw new NotImplementedException(); }
	}
}
