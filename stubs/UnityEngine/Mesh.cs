using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		public Color32[] colors32 { get { throw new NotImplementedException(); } set { } }
		public Vector2[] uv { get { throw new NotImplementedException(); } set { } }
	}
}
