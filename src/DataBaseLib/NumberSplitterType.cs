using System;
using System.Collections.Generic;

namespace DataBaseLib
{
	public enum NumberSplitterType { Comma, Point, Space }
}
