using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Sprite : Object { }
}
