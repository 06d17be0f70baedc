using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class SceneHierarchy
	{
		public SceneHierarchy() { }
		protected float GridScale { get { throw new NotImplementedException(); } }
	}
}
