using System;
using System.Collections.Generic;

namespace Utils
{
	public struct VersionFloat01
	{
		public void Set(float value) { throw new NotImplementedException(); }
		public bool Changed { get { throw new NotImplementedException(); } }
		public float CurrnetValue { get { throw new NotImplementedException(); } }
	}
}
