using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Texture mainTexture { get { throw new NotImplementedException(); } set { } }
		public void SetColor(string name, Color value) { throw new NotImplementedException(); }
		public void SetTexture(string name, Texture value) { throw new NotImplementedException(); }
	}
}
