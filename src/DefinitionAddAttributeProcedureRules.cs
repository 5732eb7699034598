/*
 * Renders the Rules part of a generated procedure as an XML fragment whose source is a single parm
 * rule, built from the settings of the pattern instance. The template keeps its inputs (Object,
 * Part, Instance, Element) in a property table, but RenderCode reads only Instance. The factory at
 * the end maps the template name to a new template object.
 */
using System;
using System.IO;
using System.ComponentModel;
using Artech.Architecture.Common.Objects;
using Artech.Architecture.Common.Descriptors;
using Artech.Genexus.Common;
using Artech.Genexus.Common.Parts;
using Artech.Genexus.Common.Objects;


using PuntoExe.Patterns.PXOAV;
using PuntoExe.Patterns.PXOAV.Helpers;


using Artech.TemplateEngine;

namespace Artech.TemplateEngine
{
	#region TEMPLATE DefinitionAddAttributeProcedureRules
	[Serializable]
	public class DefinitionAddAttributeProcedureRules: Template, ITemplateInterface, ITemplateInfoInterface, IMainTemplateInterface
	{
		// Default Properties values
		protected Artech.Helper.PropertyTable m_Properties = CreatePropertiesTable();

		public DefinitionAddAttributeProcedureRules()
		{
		}

		#region Required by IMainTemplateInterface
		public virtual bool IsMainTemplate
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Backed by a static field, so setting it on one template object changes the value every
		/// object returns.
		/// </summary>
		public virtual string DirectoryName
		{
			get
			{
				return myDirectoryName;
			}
			set
			{
				myDirectoryName = value;
			}
		}
		public virtual string LanguageString
		{
			get
			{
				return myLanguageString;
			}
			set
			{
				myLanguageString = value;
			}
		}
		public virtual string Description
		{
			get
			{
				return myDescription;
			}
			set
			{
				myDescription = value;
			}
		}
		public virtual string TargetLanguage
		{
			get
			{
				return myTargetLanguage;
			}
			set
			{
				myTargetLanguage = value;
			}
		}
		public virtual Artech.Helper.PropertyTable PropertiesObject
		{
			get
			{
				return m_Properties;
			}
			set
			{
				m_Properties = value;
			}
		}

		#endregion

		/// <summary>
		/// Reads and writes the shared property table under the key "Object"; the getter casts
		/// whatever is stored, so storing another type there makes the getter throw.
		/// </summary>
		[Description(@"")]
		public virtual Artech.Architecture.Common.Objects.KBObject Object
		{
			get
			{
				return (Artech.Architecture.Common.Objects.KBObject)m_Properties["Object"];
			}
			set
			{
				m_Properties["Object"] = value;
			}
		}
		[Description(@"")]
		public virtual Artech.Architecture.Common.Objects.KBObjectPart Part
		{
			get
			{
				return (Artech.Architecture.Common.Objects.KBObjectPart)m_Properties["Part"];
			}
			set
			{
				m_Properties["Part"] = value;
			}
		}
		[Description(@"")]
		public virtual Artech.Packages.Patterns.Objects.PatternInstance Instance
		{
			get
			{
				return (Artech.Packages.Patterns.Objects.PatternInstance)m_Properties["Instance"];
			}
			set
			{
				m_Properties["Instance"] = value;
			}
		}
		[Description(@"")]
		public virtual Artech.Packages.Patterns.Objects.PatternInstanceElement Element
		{
			get
			{
				return (Artech.Packages.Patterns.Objects.PatternInstanceElement)m_Properties["Element"];
			}
			set
			{
				m_Properties["Element"] = value;
			}
		}

		/// <summary>
		/// Replaces the table with a fresh one holding only the four empty slots, discarding any
		/// values set before.
		/// </summary>
		public virtual void CreateEmptyPropertiesTable()
		{
			m_Properties = CreatePropertiesTable();
		}

		public virtual void RenderCode(System.IO.TextWriter writer)
		{
			// Both the instance data and the model-level settings are loaded, and the global
			// configuration is filled from them, before any prefix or system attribute name is
			// derived from GlobalOAVConfig.Config below.
			var  oavInstance = PXOAVInstance.Load(Instance);
			var pxoav = PuntoExe.Patterns.PXOAV.PXOAVSettings.Get(Instance.Model);
			GlobalOAVConfig.FromXml(pxoav);
			
			PuntoExe.Patterns.PXTools.Helper.GlobalConfigGeneral.FromXml(pxoav.ToXmlDocument());
			
			String attPrefix = oavInstance.Definition.AttributesPrefix;
			// Names chain: the definition attribute prefix is derived from the instance's
			// attribute prefix, and the class variable name is derived in turn from that result.
			String definitionAttPrefix = GlobalOAVConfig.Config.Suffix("DefinitionAttributes", attPrefix);
			string definitionClass = GlobalOAVConfig.Config.Suffix("DefinitionClass", definitionAttPrefix);
			var parentTransaction =  oavInstance.Definition?.ParentTransaction;
			// The output has the shape <Part type="..."><Source><![CDATA[parm(keys, in: &class,
			// in:&attrId...definitions);]]></Source></Part>.
			Write(writer, "<Part type=\"");
			Write(writer, PartType.Rules);
			Write(writer, "\">\r\n");
			Write(writer, "\t");
			Write(writer, "<Source><![CDATA[parm(");
			Write(writer, GlobalOAV.ParmInTrnKeysAsVariables(parentTransaction));
			// The class parameter appears only when the instance defines classes; otherwise the
			// list goes straight from the keys to the attribute id.
			Write(writer, oavInstance.Classes.HasClasses() ? ", in: &" + definitionClass : "");
			Write(writer, ", in:&");
			Write(writer, GlobalOAVConfig.Config.SystemAttribute("OAVAttributeId"));
			// The definition attribute parameters are appended directly after the attribute id
			// variable, with no separator written here.
			Write(writer, GlobalOAV.ParmInDefinitionAttributesAsVariables(oavInstance.Definition));
			Write(writer, ");]]>\r\n\t</Source>\r\n</Part>\r\n");
		}

		public virtual void DisposeDomain()
		{
		}

		//code body properties
		private static Artech.Helper.PropertyTable CreatePropertiesTable()
		{
			Artech.Helper.PropertyTable ptab = new Artech.Helper.PropertyTable();
			Artech.Helper.PropertySpec pspec;
			pspec = new Artech.Helper.PropertySpec("Object", typeof(Artech.Architecture.Common.Objects.KBObject), "", "");
			ptab.Properties.Add(pspec);
			pspec = new Artech.Helper.PropertySpec("Part", typeof(Artech.Architecture.Common.Objects.KBObjectPart), "", "");
			ptab.Properties.Add(pspec);
			pspec = new Artech.Helper.PropertySpec("Instance", typeof(Artech.Packages.Patterns.Objects.PatternInstance), "", "");
			ptab.Properties.Add(pspec);
			pspec = new Artech.Helper.PropertySpec("Element", typeof(Artech.Packages.Patterns.Objects.PatternInstanceElement), "", "");
			ptab.Properties.Add(pspec);
			return ptab;
		}
		/// <summary>
		/// Static and shared by all template objects, like the three fields after it.
		/// </summary>
		private static string myDirectoryName = @"P:\Patterns\PuntoExe\5.0\for XTilo\DktCompiler\PXOAV\";
		public static string myLanguageString = "C#";
		public static string myDescription = "";
		public static string myTargetLanguage = "GX";
	}
	#endregion

	#region FACTORY TemplatesClassesFactory
	[Serializable]
	public class TemplatesClassesFactory
	{
		private TemplatesClassesFactory()
		{
		}
		/// <summary>
		/// Matching is exact and case-sensitive; any other name, including null, yields null rather
		/// than an exception.
		/// </summary>
		public static Template GetTemplateInstance(string templateName)
		{
			if(templateName == @"DefinitionAddAttributeProcedureRules")
			{
				return new Artech.TemplateEngine.DefinitionAddAttributeProcedureRules();
			}return null;
		}
	}
	#endregion

}
