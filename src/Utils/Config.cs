using System;
using System.Collections.Generic;

namespace Utils
{
	public class Config
	{
		protected readonly Dictionary<string, List<string>> Dictionary = new Dictionary<string, List<string>>();
		public Config() { }
		public Config(string fileText) { throw new NotImplementedException(); }
	}
}
