using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Screen
	{
		public static bool fullScreen { get { throw new NotImplementedException(); } set { } }
	}
}
