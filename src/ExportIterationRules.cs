/*
 * Generates the Rules part of an iteration procedure for a synchronization pattern instance. The
 * host fills the property table with Instance and Element and then calls RenderCode. RenderCode
 * loads the pattern instance and model settings, finds the element's XML node and builds export
 * parameters. From these it writes one XML Part element whose CDATA body is a single Parm rule.
 * The factory at the end maps a template name to a new instance of this template.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Artech.Genexus.Common;
using Artech.Common.Collections;
using Artech.Common.Helpers;
using Artech.Common.Helpers.Structure;
using Artech.Common.Helpers.IO;
using Artech.Udm.Framework;
using Artech.Genexus.Common.Objects;
using Artech.Genexus.Common.Parts;
using Artech.Architecture.Common.Collections;
using Artech.Architecture.Common.Descriptors;
using Artech.Architecture.Common.Objects;
using Artech.Architecture.Common.Properties;
using Artech.Packages.Patterns.Objects;
using Artech.Packages.Patterns.Helpers.TemplateHelpers;
using Artech.Packages.Patterns;
using PuntoExe.Patterns.PXSynchronization;
using PuntoExe.Patterns.PXSynchronization.Helpers;
using PuntoExe.Patterns.PXTools.Helper;

namespace Artech.TemplateEngine
{
#pragma warning disable 1591

	/// <summary>
	/// Template whose inputs are held in a name-keyed PropertyTable; the typed properties below
	/// read and write its entries by name.
	/// </summary>
	[System.Serializable]
public class ExportIterationRules : Template, ITemplateInterface, ITemplateInfoInterface , IMainTemplateInterface
{
	public ExportIterationRules()
		: base()
	{
	}
	
	/// <summary>
	/// Always true, so this template is treated as a main template.
	/// </summary>
	public virtual bool IsMainTemplate
	{
		get
		{
			return true;
		}
	}
	
	public virtual string DirectoryName
	{
		get { return myDirectoryName; }
		set { myDirectoryName = value; }
	}

	public virtual string LanguageString
	{
		get { return myLanguageString; }
		set { myLanguageString = value; }
	}

	public virtual string Description
	{
		get { return myDescription; }
		set { myDescription = value; }
	}

	public virtual string TargetLanguage
	{
		get { return myTargetLanguage; }
		set { myTargetLanguage = value; }
	}
	
	public virtual Artech.Helper.PropertyTable PropertiesObject
	{
		get { return m_Properties; }
		set { m_Properties = value; }
	}

	/// <summary>
	/// These backing fields are static, so setting DirectoryName, LanguageString, Description or
	/// TargetLanguage on one instance changes the value for every instance.
	/// </summary>
	private static string myDirectoryName = @"P:\Patterns\PuntoExe\5.0\for MelmeLia\DktCompiler\PXSynchronization\";
	public static string myLanguageString = "C#";
	public static string myDescription = "";
	public static string myTargetLanguage = "GX";
	/// <summary>
	/// Each instance gets its own table with the four property specs, so property values are per
	/// instance.
	/// </summary>
	protected Artech.Helper.PropertyTable m_Properties = CreatePropertiesTable();
	
	[System.ComponentModel.Description("")]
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
	
	[System.ComponentModel.Description("")]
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
	
	[System.ComponentModel.Description("")]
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
	
	[System.ComponentModel.Description("")]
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
	/// Replaces the table with a fresh one, discarding any Object, Part, Instance or Element
	/// already assigned.
	/// </summary>
	public virtual void CreateEmptyPropertiesTable()
	{
		m_Properties = CreatePropertiesTable();
	}
	
	/// <summary>
	/// Requires Instance and Element to be set first; Instance.Model supplies the settings and
	/// Element selects the iteration procedure element.
	/// </summary>
	public virtual void RenderCode(TextWriter writer)
	{
		PXSynchronizationInstance instance = PXSynchronizationInstance.Load(Instance);
		PXSynchronizationSettings settings = PXSynchronizationSettings.Load(Instance.Model);

		IterationProcedureElement iterationProcElement = instance.GetElement<IterationProcedureElement>(Element);
		PatternBasePart xmlPart = (PatternBasePart)Instance.PatternPart;
		System.Xml.XmlDocument xmlPartDocument = xmlPart.ToXmlDocument();
		// Element.InternalPath is used as an XPath query into the pattern part's XML to find the
		// node describing this element.
		System.Xml.XmlNode xmlNode = xmlPartDocument.SelectSingleNode(Element.InternalPath);

		DktExportIterationParameters parameters = new DktExportIterationParameters(instance, iterationProcElement, xmlNode);

		string uniqueKeys = "";
		string parentKeys = "";
		// Input parameters get the "in: " prefix; the result may be empty, which is checked where
		// it is written.
		string paramsForFiltering = parameters.ParameterList.List("in: ", ParameterList.WindowType.Input);
		// Each key adds a leading comma so the text can follow RemoteNodeId directly; with global
		// keys A and B this gives ",in: &A,in: &B".
		foreach (AttributeElement tableKey in instance.TableKeys.GlobalKeys)
		{
			uniqueKeys += ",in: &" + tableKey.Name.Name;
		}

		foreach (AttributeElement tableKey in instance.TableKeys.ParentKeys)
		{
			parentKeys += ",in: &" + tableKey.Name.Name;
		}

		Write(writer, "<Part type=\"");
		Write(writer, PartType.Rules);
		Write(writer, "\">\r\n");
		Write(writer, "\t<Source><![CDATA[Parm(inout: &SynchronizationEntities");
		// The entity collection parameter appears only for non-main iteration procedures.
		Write(writer, !parameters.IsMain ? ", inout: &EntityCollection" : "");
		Write(writer, ", in: &ReferentialIntegrity");

		// The date range is added only when the procedure is main and supports an updated
		// date-time. For example, a main procedure with that support, one global key Id, no parent
		// keys and no filters yields "Parm(inout: &SynchronizationEntities, in:
		// &ReferentialIntegrity, in: &StartDateTime, in: &EndDateTime, in: &RemoteNodeId,in:
		// &Id);".
		Write(writer, parameters.IsMain && parameters.SupportUpdatedDateTime ? ", in: &StartDateTime, in: &EndDateTime" : "");
		Write(writer, ", in: &RemoteNodeId");
		Write(writer, uniqueKeys);
		Write(writer, parentKeys);
		// The separating comma is written only when filter parameters exist, so an empty list adds
		// nothing.
		Write(writer, (paramsForFiltering != string.Empty ? "," + paramsForFiltering : ""));
		Write(writer, ");\r\n]]></Source>\r\n");
		Write(writer, "</Part>");
	}
	
	public virtual void DisposeDomain(){}
	private static Artech.Helper.PropertyTable CreatePropertiesTable()
	{
		Artech.Helper.PropertyTable t = new Artech.Helper.PropertyTable();
		Artech.Helper.PropertySpec p = new Artech.Helper.PropertySpec ("Object", typeof (Artech.Architecture.Common.Objects.KBObject), "", "");
		t.Properties.Add(p);
		p = new Artech.Helper.PropertySpec ("Part", typeof (Artech.Architecture.Common.Objects.KBObjectPart), "", "");
		t.Properties.Add(p);
		p = new Artech.Helper.PropertySpec ("Instance", typeof (Artech.Packages.Patterns.Objects.PatternInstance), "", "");
		t.Properties.Add(p);
		p = new Artech.Helper.PropertySpec ("Element", typeof (Artech.Packages.Patterns.Objects.PatternInstanceElement), "", "");
		t.Properties.Add(p);
		return t;
	}
}
	[System.Serializable]
public class TemplatesClassesFactory
{
	private TemplatesClassesFactory(){}
	
	/// <summary>
	/// The name must match exactly and is case-sensitive; any other name returns null, so callers
	/// must check the result.
	/// </summary>
	public static Template GetTemplateInstance(string templateName)
	{
		if (templateName == "ExportIterationRules")
		{
			return new ExportIterationRules();
		}
		
		return null;
	}
}

#pragma warning restore 1591

}
