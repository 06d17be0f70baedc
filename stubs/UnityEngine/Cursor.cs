using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Cursor
	{
		public static bool visible { get { throw new NotImplementedException(); } set { } }
	}
}
