/*
 * Keeps parameters in insertion order, each with an input or output direction, and lists the
 * parameters of one direction as prefixed variable references.
 */
using System.Collections.Generic;

namespace PuntoExe.Patterns.PXTools.Helper
{
	public class ParameterList
	{
		public enum WindowType
		{
			Input,
			Output
		}

		private List<KeyValuePair<string, WindowType>> m_Parameters = new List<KeyValuePair<string, WindowType>>();

		public void Add(string name, WindowType type)
		{
			m_Parameters.Add(new KeyValuePair<string, WindowType>(name, type));
		}

		public string List(string prefix, WindowType type)
		{
			List<string> items = new List<string>();
			foreach (KeyValuePair<string, WindowType> parameter in m_Parameters)
			{
				if (parameter.Value == type)
				{
					items.Add(prefix + "&" + parameter.Key);
				}
			}
			// Example: with CustomerName as Input and CustomerTotal as Output, List("in: ", Input)
			// gives "in: &CustomerName". If nothing matches, the result is an empty string.
			return string.Join(",", items);
		}
	}
}
