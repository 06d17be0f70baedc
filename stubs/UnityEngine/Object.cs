using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public static void Destroy(Object obj) { throw new NotImplementedException(); }
		public static void DontDestroyOnLoad(Object target) { throw new NotImplementedException(); }
		public static T Instantiate<T>(T original) where T : Object { throw new NotImplementedException(); }
	}
}
