// Stand-in for host SDK namespaces that the template imports and that no other stand-in fills.
namespace Artech.Common.Collections { }
namespace Artech.Common.Helpers { }
namespace Artech.Common.Helpers.Structure { }
namespace Artech.Common.Helpers.IO { }
namespace Artech.Udm.Framework { }
namespace Artech.Genexus.Common.Parts { }
namespace Artech.Architecture.Common.Collections { }
namespace Artech.Architecture.Common.Descriptors { }
namespace Artech.Architecture.Common.Properties { }
namespace Artech.Packages.Patterns.Helpers.TemplateHelpers { }
