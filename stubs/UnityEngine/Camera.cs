using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public static Camera main { get { throw new NotImplementedException(); } }
		public int pixelWidth { get { throw new NotImplementedException(); } }
		public int pixelHeight { get { throw new NotImplementedException(); } }
		public RenderTexture targetTexture { get { throw new NotImplementedException(); } set { } }
		public void Render() { throw new NotImplementedException(); }
		public Vector3 WorldToScreenPoint(Vector3 position) { throw new NotImplementedException(); }
	}
}
