using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class MeshFilter : Component
	{
		public Mesh mesh { get { throw new NotImplementedException(); } set { } }
	}
}
