using System;
using System.Collections.Generic;

namespace Utils
{
	public interface IProcessStatus { }
}
