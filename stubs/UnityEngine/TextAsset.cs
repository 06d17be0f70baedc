using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text { get { throw new NotImplementedException(); } }
	}
}
