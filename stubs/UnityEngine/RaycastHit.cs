// Part of the Unity engine stand-in: where a ray hit a collider.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Vector2 textureCoord { get; internal set; }
	}
}
