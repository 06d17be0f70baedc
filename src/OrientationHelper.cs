using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public static class OrientationHelper
	{
		public static void SetScreenOrientationToLandscape() { throw new NotImplementedException(); }
	}
}
