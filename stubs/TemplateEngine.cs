// Stand-in for the host's template engine: the base class and the interfaces it calls on a template.
using System.IO;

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
		Artech.Helper.PropertyTable PropertiesObject { get; set; }
		void RenderCode(TextWriter writer);
	}

	public interface ITemplateInfoInterface
	{
		string LanguageString { get; }
		string TargetLanguage { get; }
	}

	public interface IMainTemplateInterface
	{
		bool IsMainTemplate { get; }
	}
}
