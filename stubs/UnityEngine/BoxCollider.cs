// Part of the Unity engine stand-in: a box collider (the unit square, as every collider here).
namespace UnityEngine
{
	public class BoxCollider : Collider { }
}
