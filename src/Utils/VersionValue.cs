using System;
using System.Collections.Generic;

namespace Utils
{
	public struct VersionValue<T>
	{
		public VersionValue(T value) { throw new NotImplementedException(); }
		public void Set(T value) { throw new NotImplementedException(); }
		public bool Changed { get { throw new NotImplementedException(); } }
		public T CurrnetValue { get { throw new NotImplementedException(); } }
	}
}
