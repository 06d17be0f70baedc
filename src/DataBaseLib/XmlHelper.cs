using System;
using System.Collections.Generic;

namespace DataBaseLib
{
	public static class XmlHelper
	{
		public static T LoadFromXmlSingle<T>(string text) { throw new NotImplementedException(); }
		public static void LoadFromXmlAdd<T>(Dictionary<int, T> dictionary, string text) { throw new NotImplementedException(); }
		public static void LoadFromXml<T>(Dictionary<int, T> dictionary, string text) { throw new NotImplementedException(); }
		public static void SaveToXml<T>(Dictionary<int, T> dictionary, string rootName, string nodeName, IResourceLoader resourceLoader, string fileName) { throw new NotImplementedException(); }
	}
}
