using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { throw new NotImplementedException(); }
		public static RenderTexture active { get { throw new NotImplementedException(); } set { } }
	}
}
