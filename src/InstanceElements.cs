/*
 * Wraps single instance XML nodes: an attribute reference named by the node's attribute value, and
 * an iteration level that is main only when its main attribute is exactly "true".
 */
using System.Xml;

namespace PuntoExe.Patterns.PXSynchronization
{
	public class AttributeElement
	{
		public AttributeElement(XmlElement node)
		{
			Name = new Artech.Genexus.Common.Objects.Attribute(node.GetAttribute("attribute"));
		}

		public Artech.Genexus.Common.Objects.Attribute Name { get; private set; }
	}

	public class IterationProcedureElement
	{
		public IterationProcedureElement(XmlElement node)
		{
			IsMain = node.GetAttribute("main") == "true";
		}

		public bool IsMain { get; private set; }
	}
}
