/*
 * Checks that the template is found only by its exact name, that its Instance follows the host's
 * properties table, and that it renders the parm rule of the Rules part for a two-key Customer
 * transaction with and without a class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Artech.Architecture.Common.Objects;
using Artech.Genexus.Common.Objects;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;
using Xunit;

public class TemplateTests
{
	[Fact]
	public void FactoryFindsTheTemplateByItsExactNameAndTheHostSetsAndResetsItsProperties()
	{
		// Lookup is case-sensitive: the lowercased name gives null.
		Assert.Null(TemplatesClassesFactory.GetTemplateInstance("definitionaddattributeprocedurerules"));
		var template = (DefinitionAddAttributeProcedureRules)TemplatesClassesFactory.GetTemplateInstance("DefinitionAddAttributeProcedureRules");
		var instance = new PatternInstance();
		template.PropertiesObject["Instance"] = instance;
		Assert.Same(instance, template.Instance);
		// A fresh empty table drops the stored instance, so Instance reads null.
		template.CreateEmptyPropertiesTable();
		Assert.Null(template.Instance);
	}

	/// <summary>
	/// Both cases share the trn keys, the OAVAttributeId variable and the two definition
	/// attributes; only the one-class case adds the class code variable after the keys.
	/// </summary>
	[Theory]
	[InlineData("<Class Code=\"Retail\" />", "in: &CustomerId, in: &CustomerBranchId, in: &CustomerDefinitionClassCode, in:&OAVAttributeId, in: &CustomerTypeId, in: &CustomerSince")]
	[InlineData("", "in: &CustomerId, in: &CustomerBranchId, in:&OAVAttributeId, in: &CustomerTypeId, in: &CustomerSince")]
	public void RendersTheParmRuleOfTheInstance(string classes, string parameters)
	{
		var model = new KBModel();
		model.Objects.Add(new Transaction { Name = "Customer", Model = model, Keys = new List<string> { "CustomerId", "CustomerBranchId" } });
		var settings = new XmlDocument();
		settings.Load(Path.Combine(AppContext.BaseDirectory, "Settings.xml"));
		model.PatternSettings["PXOAV"] = settings;
		var template = TemplatesClassesFactory.GetTemplateInstance("DefinitionAddAttributeProcedureRules");
		((IMainTemplateInterface)template).PropertiesObject["Instance"] = new PatternInstance { Model = model, Xml = "<Instance><Definition ParentTransaction=\"Customer\" AttributesPrefix=\"Customer\"><Attribute Name=\"CustomerTypeId\" /><Attribute Name=\"CustomerSince\" /></Definition><Classes>" + classes + "</Classes></Instance>" };
		var writer = new StringWriter();
		((ITemplateInterface)template).RenderCode(writer);
		// The expected text uses CRLF line ends and tab indentation, and the part type is the GUID
		// of PartType.Rules.
		Assert.Equal("<Part type=\"9b0a32a3-de6d-4be1-a4dd-1b85d3741534\">\r\n\t<Source><![CDATA[parm(" + parameters + ");]]>\r\n\t</Source>\r\n</Part>\r\n", writer.ToString());
	}
}
