using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get { throw new NotImplementedException(); } set { } }
		public virtual int height { get { throw new NotImplementedException(); } set { } }
	}
}
