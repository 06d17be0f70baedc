using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) { throw new NotImplementedException(); }
		public void ReadPixels(Rect source, int destX, int destY) { throw new NotImplementedException(); }
		public void Apply() { throw new NotImplementedException(); }
		public Color GetPixel(int x, int y) { throw new NotImplementedException(); }
	}
}
