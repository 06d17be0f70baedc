// Part of the Unity engine stand-in: a texture of pixels, blank opaque white until written.
using System;

namespace UnityEngine
{
	public sealed class Texture2D : Texture
	{
		/// <summary>Size of the blank placeholders that stand for art files.</summary>
		internal const int BlankSize = 64;
		private Color[] Pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height) { }

		public Color GetPixel(int x, int y)
		{
			return Pixels == null ? Color.white : Pixels[Math.Clamp(y, 0, height - 1) * width + Math.Clamp(x, 0, width - 1)];
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (Pixels == null) Pixels = Array.ConvertAll(new Color[width * height], _ => Color.white);
			Pixels[y * width + x] = color;
		}

		/// <summary>The stand-in renders nothing, so the render target holds no picture to copy.</summary>
		public void ReadPixels(Rect source, int destX, int destY) { }

		public void Apply() { }
	}
}
