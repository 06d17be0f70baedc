using System;
using System.Collections.Generic;

namespace DataBaseLib
{
	public class XmlNodeResult
	{
		public int Id { get { throw new NotImplementedException(); } }
		public string Name { get { throw new NotImplementedException(); } }
		public string ValueString { get { throw new NotImplementedException(); } }
		public Dictionary<string, XmlNodeResult> ValueDict { get { throw new NotImplementedException(); } }
		public IEnumerable<XmlNodeResult> GetList(string name) { throw new NotImplementedException(); }
		public XmlNodeResult Get(string name) { throw new NotImplementedException(); }
		public int GetValueInt() { throw new NotImplementedException(); }
	}
}
