// Part of the Unity engine stand-in: a collider is the unit square of its object in local x,y.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}
}
