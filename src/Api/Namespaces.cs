// Namespaces of the Prisarix.CadInterop API that the files' usings name
// and that hold none of this program's types.
namespace Prisarix.CadInterop.Attributes { }
namespace Prisarix.CadInterop.CInterop { }
namespace Prisarix.CadInterop.CrossPlatform { }
namespace Prisarix.CadInterop.Extensions { }
namespace Prisarix.CadInterop.Internal { }
namespace Prisarix.CadInterop.Selecting { }
namespace Prisarix.CadInterop.Wrapper { }
namespace Prisarix.CadInterop.Workstation.Native { }
namespace Prisarix.CadInterop.Objects.Dimensions { }
namespace Prisarix.CadInterop.Objects.Entities { }
namespace Prisarix.CadInterop.Objects.ImplementationObjects { }
namespace Prisarix.CadInterop.Objects.MechanicalCore { }
namespace Prisarix.CadInterop.Objects.Native { }
namespace Prisarix.CadInterop.Objects.Primitives.ColorDictionaries { }
namespace Prisarix.CadInterop.Objects.Primitives.Decorators { }
namespace Prisarix.CadInterop.Objects.Primitives.Exceptions { }
namespace Prisarix.CadInterop.Objects.Primitives.Extensions { }
namespace Prisarix.CadInterop.Objects.Primitives.Field { }
