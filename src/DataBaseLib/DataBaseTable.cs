using System;
using System.Collections.Generic;

namespace DataBaseLib
{
	public class DataBaseTable { }
}
