/*
 * Renders the ExportIterationRules template to standard output for the pattern instance XML in the
 * file named by args[0] and the element path given in args[1].
 */
using System;
using System.IO;
using Artech.Packages.Patterns;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;

public class Program
{
	public static void Main(string[] args)
	{
		ITemplateInterface template = (ITemplateInterface)TemplatesClassesFactory.GetTemplateInstance("ExportIterationRules");
		template.PropertiesObject["Instance"] = new PatternInstance { PatternPart = new PatternBasePart(File.ReadAllText(args[0])) };
		// The path is an XPath into the instance XML, for example /instance/iterationProcedure[2]
		// as the tests use.
		template.PropertiesObject["Element"] = new PatternInstanceElement { InternalPath = args[1] };
		template.RenderCode(Console.Out);
		Console.WriteLine();
	}
}
