// Stand-in for Unity's Resources: loads assets by path.
using System;

namespace UnityEngine
{
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object { throw new NotImplementedException(); }
	}
}
