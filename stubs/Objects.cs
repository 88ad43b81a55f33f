// Stand-in for the host SDK's knowledge base objects, parts and attributes.
namespace Artech.Architecture.Common.Objects
{
	public class KBModel
	{
	}

	public class KBObject
	{
	}

	public class KBObjectPart
	{
	}
}

namespace Artech.Genexus.Common
{
	public enum PartType
	{
		Rules
	}
}

namespace Artech.Genexus.Common.Objects
{
	public class Attribute
	{
		public Attribute(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}
}
