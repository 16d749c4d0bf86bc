using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Hatch;

namespace Prisarix.CadInterop.CLI;

internal sealed unsafe partial class CliDbHatch : CliDbEntity, IDbHatchInternal
{
	private IGateDbHatch* m_hatch;
}
