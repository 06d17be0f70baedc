// Part of the Unity engine stand-in: draws a sprite with a tint (nothing is drawn).
namespace UnityEngine
{
	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}
}
