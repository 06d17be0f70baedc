using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DataBaseLib
{
	/// <summary>
	/// A parsed XML element: its attributes and child elements are its named values; an attribute or an
	/// element without children has a ValueString.
	/// </summary>
	public class XmlNodeResult
	{
		readonly List<KeyValuePair<string, XmlNodeResult>> Values = new List<KeyValuePair<string, XmlNodeResult>>();

		XmlNodeResult(string value)
		{
			ValueString = value;
		}

		public XmlNodeResult(XElement element)
		{
			ValueString = element.HasElements ? null : element.Value;
			foreach (var attribute in element.Attributes())
				Values.Add(new KeyValuePair<string, XmlNodeResult>(attribute.Name.LocalName, new XmlNodeResult(attribute.Value)));
			foreach (var child in element.Elements())
				Values.Add(new KeyValuePair<string, XmlNodeResult>(child.Name.LocalName, new XmlNodeResult(child)));
		}

		public string ValueString { get; private set; }

		public int Id
		{
			get
			{
				var id = Get("id");
				return id == null ? 0 : id.GetValueInt();
			}
		}

		public string Name
		{
			get
			{
				var name = Get("name");
				return name == null ? null : name.ValueString;
			}
		}

		/// <summary>
		/// The first value of each name; null when the node has none.
		/// </summary>
		public Dictionary<string, XmlNodeResult> ValueDict
		{
			get { return Values.Count == 0 ? null : Values.GroupBy(v => v.Key).ToDictionary(g => g.Key, g => g.First().Value); }
		}

		public IEnumerable<XmlNodeResult> GetList(string name)
		{
			return Values.Where(v => v.Key == name).Select(v => v.Value);
		}

		public XmlNodeResult Get(string name)
		{
			return GetList(name).FirstOrDefault();
		}

		public int GetValueInt()
		{
			return int.Parse(ValueString);
		}
	}
}
