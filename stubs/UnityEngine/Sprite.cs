// Part of the Unity engine stand-in: a sprite of a texture; it keeps only the texture's name.
namespace UnityEngine
{
	public sealed class Sprite : Object
	{
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { name = texture.name };
		}
	}
}
