/*
 * Converts between real screen pixels, virtual screen space and world positions. Each vector
 * carries its space as a type argument, so the compiler keeps coordinates from different spaces
 * apart.
 */
using UnityEngine;

namespace GameLogic
{
	public static class LinearSpaceHelper
	{
		/// <summary>
		/// A new map is built on every read from the current Screen.height, so it follows
		/// resolution changes.
		/// </summary>
		public static LinearMap2<RealScreenSpace, VirtualScreenSpace> RealToVirtualMap
		{
			get { return new LinearMap2<RealScreenSpace, VirtualScreenSpace>(VirtualScreenSpace.Height / Screen.height); }
		}

		public static XVector2<RealScreenSpace> GetMouseRealPosition()
		{
			var position = Input.mousePosition;
			return new XVector2<RealScreenSpace>(position.x, position.y);
		}

		/// <summary>
		/// The pivot shifts the screen point by that many pixels.
		/// </summary>
		public static XVector2<RealScreenSpace> GlobalToRealScreen(Camera camera, XVector3<GlobalLinearSpace3> position, Vector2 pivot)
		{
			// WorldToScreenPoint also returns z, the depth from the camera. That depth is dropped;
			// only x and y plus the pivot offset reach the result.
			var screenPoint = camera.WorldToScreenPoint(position.Vector3);
			return new XVector2<RealScreenSpace>(screenPoint.x + pivot.x, screenPoint.y + pivot.y);
		}
	}
}
