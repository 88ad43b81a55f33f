// Stand-in for the host SDK's pattern instance, its elements and the part that holds its XML.
using System.Xml;
using Artech.Architecture.Common.Objects;

namespace Artech.Packages.Patterns
{
	public class PatternBasePart : KBObjectPart
	{
		private string m_Xml;

		public PatternBasePart(string xml)
		{
			m_Xml = xml;
		}

		public XmlDocument ToXmlDocument()
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(m_Xml);
			return document;
		}
	}
}

namespace Artech.Packages.Patterns.Objects
{
	public class PatternInstance
	{
		public KBModel Model { get; set; }
		public KBObjectPart PatternPart { get; set; }
	}

	public class PatternInstanceElement
	{
		public string InternalPath { get; set; }
	}
}
