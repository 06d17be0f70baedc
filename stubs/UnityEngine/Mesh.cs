// Part of the Unity engine stand-in: a mesh keeps its vertex data.
namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		public Vector2[] uv { get; set; }
		public Color32[] colors32 { get; set; }
	}
}
