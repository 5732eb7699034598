// The start: does the host's part. Loads a knowledge base file into a model, gets the
// template by its name and renders its Rules part for the file's pattern instance.
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Artech.Architecture.Common.Objects;
using Artech.Genexus.Common.Objects;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;

static class Program
{
	static void Main(string[] args)
	{
		XmlDocument kb = new XmlDocument();
		kb.Load(args[0]);
		KBModel model = new KBModel();
		foreach (XmlElement transaction in kb.DocumentElement.SelectNodes("Transaction"))
		{
			model.Objects.Add(new Transaction { Name = transaction.GetAttribute("Name"), Model = model, Keys = transaction.GetAttribute("Keys").Split(',').ToList() });
		}
		XmlDocument settings = new XmlDocument();
		settings.Load(Path.Combine(AppContext.BaseDirectory, "Settings.xml"));
		model.PatternSettings["PXOAV"] = settings;
		PatternInstance instance = new PatternInstance { Model = model, Xml = kb.DocumentElement["Instance"].OuterXml };

		Template template = TemplatesClassesFactory.GetTemplateInstance("DefinitionAddAttributeProcedureRules");
		((IMainTemplateInterface)template).PropertiesObject["Instance"] = instance;
		((ITemplateInterface)template).RenderCode(Console.Out);
	}
}
