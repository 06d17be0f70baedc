using System;
using System.Collections.Generic;
using NetLoggerLib;

namespace DataBaseLib
{
	public class UnityResourceLoader : IResourceLoader
	{
		public UnityResourceLoader(string path, LogMessager logMessager) { throw new NotImplementedException(); }
		public string ReadAllText(string path) { throw new NotImplementedException(); }
	}
}
