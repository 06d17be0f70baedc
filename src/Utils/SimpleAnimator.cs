using System;
using System.Collections.Generic;

namespace Utils
{
	public class SimpleAnimator
	{
		public SimpleAnimator(float time) { throw new NotImplementedException(); }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
		public bool Finished { get { throw new NotImplementedException(); } }
		public bool InProgress { get { throw new NotImplementedException(); } }
		public float Progress { get { throw new NotImplementedException(); } }
		public void Start() { throw new NotImplementedException(); }
		public void Start(float time) { throw new NotImplementedException(); }
	}
}
