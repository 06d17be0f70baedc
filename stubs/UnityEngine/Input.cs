using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Input
	{
		public static bool GetKeyDown(KeyCode key) { throw new NotImplementedException(); }
		public static bool GetKey(KeyCode key) { throw new NotImplementedException(); }
		public static Vector3 mousePosition { get; set; }
	}
}
