// Part of the Unity engine stand-in: rays cast toward +z against the enabled colliders of active objects.
// Scenes are not written, so a camera keeps z 0: a ray meets colliders on both sides of its origin.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Physics
	{
		public const int DefaultRaycastLayers = -5;

		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Object.FindObjectsOfType<Collider>()
				.Where(c => c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0)
				.Select(c => Hit(c, ray))
				.Where(h => h.collider != null && h.distance <= maxDistance)
				.ToArray();
		}

		/// <summary>The ray meets the object's plane at its z; textureCoord is the hit's fraction across the unit square.</summary>
		private static RaycastHit Hit(Collider collider, Ray ray)
		{
			var t = collider.transform;
			var point = new Vector3(ray.origin.x, ray.origin.y, t.position.z);
			var local = t.InverseTransformPoint(point);
			if (Math.Abs(local.x) > 0.5f || Math.Abs(local.y) > 0.5f) return new RaycastHit();
			return new RaycastHit { collider = collider, point = point, distance = point.z - ray.origin.z, textureCoord = new Vector2(local.x + 0.5f, local.y + 0.5f) };
		}
	}
}
