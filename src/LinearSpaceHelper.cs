using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public static class LinearSpaceHelper
	{
		public static LinearMap2<RealScreenSpace, VirtualScreenSpace> RealToVirtualMap { get { throw new NotImplementedException(); } }
		public static XVector2<RealScreenSpace> GetMouseRealPosition() { throw new NotImplementedException(); }
		public static XVector2<RealScreenSpace> GlobalToRealScreen(Camera camera, XVector3<GlobalLinearSpace3> position, Vector2 pivot) { throw new NotImplementedException(); }
	}
}
