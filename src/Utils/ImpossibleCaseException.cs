/*
 * An exception type with no members or message of its own.
 */
using System;

namespace Utils
{
	public class ImpossibleCaseException : Exception { }
}
