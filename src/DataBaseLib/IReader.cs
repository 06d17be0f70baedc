using System;
using System.Collections.Generic;

namespace DataBaseLib
{
	public interface IReader
	{
		void Read(XmlNodeResult xmlNodeResult);
	}
}
