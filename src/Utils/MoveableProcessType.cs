using System;
using System.Collections.Generic;

namespace Utils
{
	public enum MoveableProcessType { Set, Reset, FxProcess }
}
