/*
 * Reads a pattern instance's XML into a definition and a class count; the parent transaction is
 * found by name among the model's objects, and attribute names keep their document order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Artech.Genexus.Common.Objects;
using Artech.Packages.Patterns.Objects;

namespace PuntoExe.Patterns.PXOAV
{
	/// <summary>
	/// A pattern instance read from its XML: its definition and its classes.
	/// </summary>
	public class PXOAVInstance
	{
		public PXOAVDefinition Definition;
		public PXOAVClasses Classes;

		public static PXOAVInstance Load(PatternInstance instance)
		{
			XmlDocument xml = new XmlDocument();
			xml.LoadXml(instance.Xml);
			// A root without a Definition child leaves definition null, and the next line then
			// throws.
			XmlElement definition = xml.DocumentElement["Definition"];
			string parent = definition.GetAttribute("ParentTransaction");
			// ParentTransaction is null when no Transaction in the model has that name.
			return new PXOAVInstance
			{
				Definition = new PXOAVDefinition
				{
					AttributesPrefix = definition.GetAttribute("AttributesPrefix"),
					ParentTransaction = instance.Model.Objects.OfType<Transaction>().FirstOrDefault(t => t.Name == parent),
					Attributes = definition.SelectNodes("Attribute").Cast<XmlElement>().Select(a => a.GetAttribute("Name")).ToList()
				},
				Classes = new PXOAVClasses(xml.SelectNodes("/Instance/Classes/Class").Count)
			};
		}
	}

	public class PXOAVDefinition
	{
		public string AttributesPrefix;
		public Transaction ParentTransaction;
		public List<string> Attributes;
	}

	public class PXOAVClasses
	{
		/// <summary>
		/// Only the number of Class elements is kept, counted by the absolute path
		/// /Instance/Classes/Class, so a root with another name gives zero.
		/// </summary>
		private int m_Count;

		public PXOAVClasses(int count)
		{
			m_Count = count;
		}

		public bool HasClasses()
		{
			return m_Count > 0;
		}
	}
}
