using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class SpriteRenderer : Renderer
	{
		public Color color { get { throw new NotImplementedException(); } set { } }
	}
}
