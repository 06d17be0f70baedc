using System;
using System.Collections.Generic;

namespace DataBaseLib
{
	public class SystemResourceLoader : IResourceLoader
	{
		public SystemResourceLoader(string path) { throw new NotImplementedException(); }
		public string ReadAllText(string path) { throw new NotImplementedException(); }
	}
}
