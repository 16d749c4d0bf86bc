/*
 * Wraps a native surface pointer as a managed entity: the base class gets the pointer as a generic
 * entity, and m_surface keeps it at its surface type.
 */
namespace Prisarix.CadInterop.Objects.Primitives;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Native;
using Prisarix.Scaffolding.PInvoke;

internal sealed unsafe class CliDbSurface : CliDbEntity, IDbSurfaceInternal
{
    internal unsafe CliDbSurface(IGateDbSurface* surface, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateCadDbEntity*)surface, databaseFactory)
    {
        m_surface = surface;
    }

    private IGateDbSurface* m_surface;
}
