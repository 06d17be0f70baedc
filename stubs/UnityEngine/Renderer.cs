using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material { get { throw new NotImplementedException(); } set { } }
		public Material sharedMaterial { get { throw new NotImplementedException(); } set { } }
	}
}
