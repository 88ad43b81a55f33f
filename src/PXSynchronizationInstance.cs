/*
 * Parses a pattern instance's XML part into a document and exposes parts of it. Table keys are
 * parsed once, in the constructor. The updatedDateTime flag is read again on each access. Elements
 * are built on demand from an XPath.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Artech.Packages.Patterns;
using Artech.Packages.Patterns.Objects;

namespace PuntoExe.Patterns.PXSynchronization
{
	public class PXSynchronizationInstance
	{
		private XmlDocument m_Document;

		private PXSynchronizationInstance(XmlDocument document)
		{
			m_Document = document;
			TableKeys = new TableKeysElement(document.DocumentElement);
		}

		public static PXSynchronizationInstance Load(PatternInstance instance)
		{
			// Throws InvalidCastException if the instance's part is not a PatternBasePart.
			return new PXSynchronizationInstance(((PatternBasePart)instance.PatternPart).ToXmlDocument());
		}

		public TableKeysElement TableKeys { get; private set; }

		public bool SupportUpdatedDateTime
		{
			get { return m_Document.DocumentElement.GetAttribute("updatedDateTime") == "true"; }
		}

		public T GetElement<T>(PatternInstanceElement element)
		{
			// Picks the node at the element's InternalPath and passes it to T's constructor by
			// reflection, so T needs a public constructor that accepts that node.
			return (T)Activator.CreateInstance(typeof(T), m_Document.SelectSingleNode(element.InternalPath));
		}
	}

	public class TableKeysElement
	{
		public TableKeysElement(XmlElement instanceNode)
		{
			GlobalKeys = Keys(instanceNode, "globalKey");
			ParentKeys = Keys(instanceNode, "parentKey");
		}

		public List<AttributeElement> GlobalKeys { get; private set; }

		public List<AttributeElement> ParentKeys { get; private set; }

		private static List<AttributeElement> Keys(XmlElement instanceNode, string kind)
		{
			List<AttributeElement> keys = new List<AttributeElement>();
			// Keys of the given kind come from the tableKeys children, in document order. If there
			// are none, the list is empty.
			foreach (XmlElement key in instanceNode.SelectNodes("tableKeys/" + kind))
			{
				keys.Add(new AttributeElement(key));
			}
			return keys;
		}
	}
}
