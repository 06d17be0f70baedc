using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) { this.x = x; this.y = y; this.z = 0; }
		public float magnitude { get { throw new NotImplementedException(); } }
		public static Vector3 zero { get { throw new NotImplementedException(); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { throw new NotImplementedException(); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { throw new NotImplementedException(); }
		public static Vector3 operator *(Vector3 a, float d) { throw new NotImplementedException(); }
		public static Vector3 operator /(Vector3 a, float d) { throw new NotImplementedException(); }
	}
}
