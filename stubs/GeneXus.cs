// Plain stand-in for the GeneXus SDK (the host), which can't be had here: only the members
// that the template, the pattern's classes and the start call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Artech.Helper
{
	public class PropertySpec
	{
		public PropertySpec(string name, Type type, string category, string description)
		{
		}
	}

	public class PropertyTable
	{
		private Dictionary<string, object> m_Values = new Dictionary<string, object>();
		public List<PropertySpec> Properties = new List<PropertySpec>();

		public object this[string name]
		{
			get
			{
				return m_Values.TryGetValue(name, out object value) ? value : null;
			}
			set
			{
				m_Values[name] = value;
			}
		}
	}
}

namespace Artech.TemplateEngine
{
	public class Template
	{
		protected void Write(TextWriter writer, object value)
		{
			writer.Write(value);
		}
	}

	public interface ITemplateInterface
	{
		void RenderCode(TextWriter writer);
	}

	public interface IMainTemplateInterface
	{
		Artech.Helper.PropertyTable PropertiesObject { get; set; }
	}

	public interface ITemplateInfoInterface
	{
	}
}

namespace Artech.Architecture.Common.Objects
{
	public class KBModel
	{
		public List<KBObject> Objects = new List<KBObject>();
		/// <summary>
		/// The settings document kept for each pattern, by the pattern's name.
		/// </summary>
		public Dictionary<string, XmlDocument> PatternSettings = new Dictionary<string, XmlDocument>();
	}

	public class KBObject
	{
		public string Name;
		public KBModel Model;
	}

	public class KBObjectPart
	{
	}
}

namespace Artech.Architecture.Common.Descriptors
{
}

namespace Artech.Genexus.Common.Parts
{
	public static class PartType
	{
		public static readonly Guid Rules = new Guid("9b0a32a3-de6d-4be1-a4dd-1b85d3741534");
	}
}

namespace Artech.Genexus.Common.Objects
{
	public class Transaction: Artech.Architecture.Common.Objects.KBObject
	{
		public List<string> Keys = new List<string>();
	}
}

namespace Artech.Packages.Patterns.Objects
{
	public class PatternInstance: Artech.Architecture.Common.Objects.KBObject
	{
		public string Xml;
	}

	public class PatternInstanceElement
	{
	}
}
