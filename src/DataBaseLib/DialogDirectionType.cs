using System;
using System.Collections.Generic;

namespace DataBaseLib
{
	public enum DialogDirectionType { Left, Right }
}
