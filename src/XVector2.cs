using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public struct XVector2<TSpace>
	{
		public float X;
		public float Y;
		public XVector2(float x, float y) { X = x; Y = y; }
		public static XVector2<TSpace> operator +(XVector2<TSpace> a, XVectorDelta2<TSpace> b) { throw new NotImplementedException(); }
	}
}
