// Part of the Unity engine stand-in: a texture of pixels; nothing is drawn into it, so it stays blank opaque white.
namespace UnityEngine
{
	public sealed class Texture2D : Texture
	{
		/// <summary>Size of the blank placeholders that stand for art files.</summary>
		internal const int BlankSize = 64;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height) { }

		public Color GetPixel(int x, int y)
		{
			return Color.white;
		}

		public void ReadPixels(Rect source, int destX, int destY) { }

		public void Apply() { }
	}
}
