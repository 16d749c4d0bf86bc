/*
 * Wraps a native region as a managed entity, keeping its typed pointer beside the base entity
 * pointer.
 */
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal sealed unsafe partial class CliDbRegion : CliDbEntity, IDbRegionInternal
{
	internal unsafe CliDbRegion(IGateDbRegion* region, ICadDatabaseCachingFactory databaseFactory)
		: base((IGateCadDbEntity*)region, databaseFactory)
	{
		m_region = region;
	}

	private IGateDbRegion* m_region;
}
