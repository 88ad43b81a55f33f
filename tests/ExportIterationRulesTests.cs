/*
 * Tests the ExportIterationRules template through its factory, the interfaces the host reads, its
 * property table and its rendered Rules part. Render builds an instance with one global key, one
 * parent key and two iteration levels. It targets the second level and returns the whole output.
 * The expected Parm lines show how the main flag, the updatedDateTime flag and the filter
 * directions change the parameter list.
 */
using System.IO;
using Artech.Architecture.Common.Objects;
using Artech.Packages.Patterns;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;
using Xunit;

public class ExportIterationRulesTests
{
	/// <summary>
	/// One input filter, whose window is omitted, and one output filter; only the input filter
	/// should reach Parm.
	/// </summary>
	private const string Filters = "<parameter name=\"CustomerName\" /><parameter name=\"CustomerTotal\" window=\"Output\" />";

	private static string Render(string instanceAttributes, string levelAttributes, string parameters)
	{
		string xml = "<instance " + instanceAttributes + "><tableKeys><globalKey attribute=\"CustomerId\" /><parentKey attribute=\"CountryId\" /></tableKeys>"
			+ "<iterationProcedure /><iterationProcedure " + levelAttributes + ">" + parameters + "</iterationProcedure></instance>";
		ITemplateInterface template = (ITemplateInterface)TemplatesClassesFactory.GetTemplateInstance("ExportIterationRules");
		template.PropertiesObject["Instance"] = new PatternInstance { PatternPart = new PatternBasePart(xml) };
		// The level under test is the second iterationProcedure. Because the first one is empty,
		// the [2] index has to select the right node.
		template.PropertiesObject["Element"] = new PatternInstanceElement { InternalPath = "/instance/iterationProcedure[2]" };
		StringWriter writer = new StringWriter();
		template.RenderCode(writer);
		return writer.ToString();
	}

	[Fact]
	public void FactoryGivesTheTemplateByItsNameOnly()
	{
		Assert.IsType<ExportIterationRules>(TemplatesClassesFactory.GetTemplateInstance("ExportIterationRules"));
		Assert.Null(TemplatesClassesFactory.GetTemplateInstance("ExportIterationSource"));
	}

	[Fact]
	public void TemplateDescribesItselfToTheHost()
	{
		Template template = TemplatesClassesFactory.GetTemplateInstance("ExportIterationRules");
		Assert.True(((IMainTemplateInterface)template).IsMainTemplate);
		Assert.Equal("C#", ((ITemplateInfoInterface)template).LanguageString);
		Assert.Equal("GX", ((ITemplateInfoInterface)template).TargetLanguage);
	}

	[Fact]
	public void PropertyTableHandsOnTheValuesByName()
	{
		ExportIterationRules template = (ExportIterationRules)TemplatesClassesFactory.GetTemplateInstance("ExportIterationRules");
		object[] values = { new KBObject(), new KBObjectPart(), new PatternInstance(), new PatternInstanceElement() };
		string[] names = { "Object", "Part", "Instance", "Element" };
		for (int n = 0; n < names.Length; n++)
		{
			template.PropertiesObject[names[n]] = values[n];
		}
		// Each value read back through its typed property must be the value stored under its name.
		Assert.Equal(values, new object[] { template.Object, template.Part, template.Instance, template.Element });
		// After a new empty table is created, values set earlier are no longer returned.
		template.CreateEmptyPropertiesTable();
		Assert.Null(template.Instance);
	}

	[Fact]
	public void MainLevelTakesDateRangeKeysAndInputFilters()
	{
		// With both flags set, the date range parameters appear and the output filter
		// CustomerTotal is left out. Keys follow, global before parent, then the input filter.
		Assert.Equal("<Part type=\"Rules\">\r\n\t<Source><![CDATA[Parm(inout: &SynchronizationEntities, in: &ReferentialIntegrity, in: &StartDateTime, in: &EndDateTime, in: &RemoteNodeId,in: &CustomerId,in: &CountryId,in: &CustomerName);\r\n]]></Source>\r\n</Part>",
			Render("updatedDateTime=\"true\"", "main=\"true\"", Filters));
	}

	[Theory]
	[InlineData("updatedDateTime=\"true\"", "", Filters, "inout: &SynchronizationEntities, inout: &EntityCollection, in: &ReferentialIntegrity, in: &RemoteNodeId,in: &CustomerId,in: &CountryId,in: &CustomerName")]
	[InlineData("", "main=\"true\"", Filters, "inout: &SynchronizationEntities, in: &ReferentialIntegrity, in: &RemoteNodeId,in: &CustomerId,in: &CountryId,in: &CustomerName")]
	[InlineData("", "main=\"true\"", "<parameter name=\"CustomerTotal\" window=\"Output\" />", "inout: &SynchronizationEntities, in: &ReferentialIntegrity, in: &RemoteNodeId,in: &CustomerId,in: &CountryId")]
	public void ParmFollowsTheLevelTheInstanceAndTheFilters(string instanceAttributes, string levelAttributes, string parameters, string parm)
	{
		// Matching through the closing parenthesis, semicolon and line break means no extra
		// parameter can follow the expected ones.
		Assert.Contains("Parm(" + parm + ");\r\n", Render(instanceAttributes, levelAttributes, parameters));
	}
}
