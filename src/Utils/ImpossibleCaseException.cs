using System;
using System.Collections.Generic;

namespace Utils
{
	public class ImpossibleCaseException : Exception { }
}
