/*
 * Wraps a native point as a managed entity, keeping its typed pointer beside the base entity
 * pointer.
 */
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal sealed unsafe partial class CliDbPoint : CliDbEntity, IDbPointInternal
{
	internal unsafe CliDbPoint(IGateDbPoint* point, ICadDatabaseCachingFactory databaseFactory)
		: base((IGateCadDbEntity*)point, databaseFactory)
	{
		m_point = point;
	}

	private IGateDbPoint* m_point;
}
