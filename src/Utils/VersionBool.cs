using System;
using System.Collections.Generic;

namespace Utils
{
	public struct VersionBool
	{
		public void Set(bool value) { throw new NotImplementedException(); }
		public bool Changed { get { throw new NotImplementedException(); } }
		public bool CurrnetValue { get { throw new NotImplementedException(); } }
	}
}
