/*
 * Wraps a native 3D solid as an entity: the base gets the pointer cast to an entity, and the typed
 * pointer is kept here.
 */
using Prisarix.CadInterop.Internal;
using Prisarix.CadInterop.Objects.Primitives;


namespace Prisarix.CadInterop;

internal sealed unsafe class CliDb3DSolid : CliDbEntity, IDb3DSolidInternal
{
    internal unsafe CliDb3DSolid(IGateDb3DSolid* solid, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateCadDbEntity*)solid, databaseFactory)
    {
        m_solid = solid;
    }

    IGateDb3DSolid* m_solid;
}
