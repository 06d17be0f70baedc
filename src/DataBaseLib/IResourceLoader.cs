using System;
using System.Collections.Generic;

namespace DataBaseLib
{
	public interface IResourceLoader
	{
		string ReadAllText(string path);
	}
}
