using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Transform parent { get { throw new NotImplementedException(); } set { } }
		public Vector3 localScale { get { throw new NotImplementedException(); } set { } }
		public Vector3 localPosition { get; set; }
		public Vector3 localEulerAngles { get; set; }
		public Vector3 position { get { throw new NotImplementedException(); } set { } }
	}
}
