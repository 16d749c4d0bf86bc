/*
 * Wraps a native hatch as a managed entity, keeping the typed pointer next to the entity pointer
 * given to the base.
 */
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Hatch;

namespace Prisarix.CadInterop.CLI;

internal sealed unsafe partial class CliDbHatch : CliDbEntity, IDbHatchInternal
{
	internal unsafe CliDbHatch(IGateDbHatch* hatch, ICadDatabaseCachingFactory databaseFactory)
		: base((IGateCadDbEntity*)hatch, databaseFactory)
	{
		m_hatch = hatch;
	}

	private IGateDbHatch* m_hatch;
}
