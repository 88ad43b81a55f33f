/*
 * Gathers what one iteration level's export needs: whether it is the main level, whether the
 * instance tracks updated date-times, and the named parameters read from the level's parameter
 * child nodes.
 */
using System;
using System.Xml;
using PuntoExe.Patterns.PXTools.Helper;

namespace PuntoExe.Patterns.PXSynchronization.Helpers
{
	public class DktExportIterationParameters
	{
		public DktExportIterationParameters(PXSynchronizationInstance instance, IterationProcedureElement element, XmlNode xmlNode)
		{
			IsMain = element.IsMain;
			SupportUpdatedDateTime = instance.SupportUpdatedDateTime;
			ParameterList = new ParameterList();
			foreach (XmlElement parameter in xmlNode.SelectNodes("parameter"))
			{
				string window = parameter.GetAttribute("window");
				// A missing or empty window attribute counts as Input. Any other value must spell
				// a WindowType member exactly, or Enum.Parse throws.
				ParameterList.Add(parameter.GetAttribute("name"), Enum.Parse<ParameterList.WindowType>(window == "" ? "Input" : window));
			}
		}

		public bool IsMain { get; private set; }

		public bool SupportUpdatedDateTime { get; private set; }

		public ParameterList ParameterList { get; private set; }
	}
}
