using System;
using System.Collections.Generic;

namespace Utils
{
	public class MoveableBool
	{
		public MoveableBool(bool value) { throw new NotImplementedException(); }
		public void Set(bool value, MoveableProcessType processType) { throw new NotImplementedException(); }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
		public float ValueFloat { get { throw new NotImplementedException(); } }
		public bool NoZero() { throw new NotImplementedException(); }
	}
}
