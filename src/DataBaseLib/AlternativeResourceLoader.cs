using System;
using System.Collections.Generic;

namespace DataBaseLib
{
	public class AlternativeResourceLoader : IResourceLoader
	{
		public AlternativeResourceLoader(IResourceLoader first, IResourceLoader second) { throw new NotImplementedException(); }
		public string ReadAllText(string path) { throw new NotImplementedException(); }
	}
}
