using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Color
	{
		public float a;
		public Color(float r, float g, float b, float a) { this.a = a; }
	}
}
