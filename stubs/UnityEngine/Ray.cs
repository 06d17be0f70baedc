// Part of the Unity engine stand-in: a ray; rays are cast toward +z (see Physics), so only its origin is kept.
namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin { get; set; }
	}
}
