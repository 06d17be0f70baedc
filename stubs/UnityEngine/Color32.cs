using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Color32
	{
		public static implicit operator Color32(Color c) { throw new NotImplementedException(); }
	}
}
