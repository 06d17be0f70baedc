using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MeshRenderer : Renderer { }
}
