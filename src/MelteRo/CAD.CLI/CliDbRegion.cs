using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal sealed unsafe partial class CliDbRegion : CliDbEntity, IDbRegionInternal
{
	private IGateDbRegion* m_region;
}
