using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public float speed { get { throw new NotImplementedException(); } set { } }
		public void SetTrigger(string name) { throw new NotImplementedException(); }
	}
}
