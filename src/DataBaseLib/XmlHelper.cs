using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace DataBaseLib
{
	/// <summary>
	/// Reads and writes tables as XML: one element per record with an id attribute, its attributes and
	/// child elements named after the record's fields. A record that is an IReader reads itself; other
	/// records get their public fields by name (enum names, numbers, strings, comma lists of int).
	/// </summary>
	public static class XmlHelper
	{
		const BindingFlags FieldFlags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;

		public static T LoadFromXmlSingle<T>(string text)
		{
			return Read<T>(new XmlNodeResult(XElement.Parse(text)));
		}

		/// <summary>
		/// Adds the records; an id already in the table throws.
		/// </summary>
		public static void LoadFromXmlAdd<T>(Dictionary<int, T> dictionary, string text)
		{
			foreach (var node in GetRecords(text))
				dictionary.Add(node.Id, Read<T>(node));
		}

		/// <summary>
		/// Puts the records in the table, replacing those with the same id.
		/// </summary>
		public static void LoadFromXml<T>(Dictionary<int, T> dictionary, string text)
		{
			foreach (var node in GetRecords(text))
				dictionary[node.Id] = Read<T>(node);
		}

		public static void SaveToXml<T>(Dictionary<int, T> dictionary, string rootName, string nodeName, IResourceLoader resourceLoader, string fileName)
		{
			var fields = typeof(T).GetFields(FieldFlags).Where(f => !f.Name.Equals("id", StringComparison.OrdinalIgnoreCase)).ToList();
			var root = new XElement(rootName, dictionary.Select(pair => new XElement(nodeName,
				new XAttribute("id", pair.Key),
				fields.Select(f => new XAttribute(f.Name, Format(f.GetValue(pair.Value)))))));
			resourceLoader.WriteAllText(fileName, root.ToString());
		}

		static IEnumerable<XmlNodeResult> GetRecords(string text)
		{
			return XElement.Parse(text).Elements().Select(e => new XmlNodeResult(e));
		}

		static T Read<T>(XmlNodeResult node)
		{
			var record = Activator.CreateInstance<T>();
			var reader = record as IReader;
			if (reader != null)
			{
				reader.Read(node);
				return record;
			}

			foreach (var pair in node.ValueDict)
			{
				var field = typeof(T).GetField(pair.Key, FieldFlags);
				if (field != null && pair.Value.ValueString != null)
					field.SetValue(record, Parse(field.FieldType, pair.Value.ValueString));
			}
			return record;
		}

		/// <summary>
		/// Enum names may be any alias of a value.
		/// </summary>
		static object Parse(Type type, string text)
		{
			if (type.IsEnum)
				return Enum.Parse(type, text.Trim());
			if (type == typeof(List<int>))
				return text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}

		static string Format(object value)
		{
			var list = value as List<int>;
			if (list != null)
				return string.Join(",", list);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
