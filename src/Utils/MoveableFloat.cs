using System;
using System.Collections.Generic;

namespace Utils
{
	public class MoveableFloat
	{
		public MoveableFloat(float value) { throw new NotImplementedException(); }
		public float Current { get { throw new NotImplementedException(); } }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
		public void Set(float value) { throw new NotImplementedException(); }
		public void MoveToWithConstTime(float target, float time, Func<float, float> function, MoveableProcessType processType) { throw new NotImplementedException(); }
	}
}
