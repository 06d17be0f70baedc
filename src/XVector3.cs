/*
 * A 3D point tagged with its space, turned into Unity's Vector3 by building a new one from its
 * components.
 */
using UnityEngine;

namespace GameLogic
{
	public struct XVector3<TSpace>
	{
		public float X;
		public float Y;
		public float Z;

		public XVector3(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public Vector3 Vector3
		{
			get { return new Vector3(X, Y, Z); }
		}
	}
}
