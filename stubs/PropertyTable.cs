// Stand-in for the host SDK's property table, through which the host hands a template its values.
using System;
using System.Collections.Generic;

namespace Artech.Helper
{
	public class PropertyTable
	{
		private List<PropertySpec> m_Properties = new List<PropertySpec>();
		private Dictionary<string, object> m_Values = new Dictionary<string, object>();

		public List<PropertySpec> Properties
		{
			get { return m_Properties; }
		}

		public object this[string name]
		{
			get
			{
				object value;
				m_Values.TryGetValue(name, out value);
				return value;
			}
			set { m_Values[name] = value; }
		}
	}

	public class PropertySpec
	{
		public PropertySpec(string name, Type type, string category, string description)
		{
		}
	}
}
