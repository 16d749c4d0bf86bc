/*
 * Wraps a native poly face mesh vertex: the vertex base class gets the pointer, and NativeVertex
 * hands the original typed pointer back to callers inside the assembly.
 */
namespace Prisarix.CadInterop.Objects.Primitives.Polygon;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Native;
using Prisarix.Scaffolding.PInvoke;

internal sealed unsafe class CliDbPolyFaceMeshVertex : CliDbVertex, IDbPolyFaceMeshVertexInternal
{
    internal unsafe CliDbPolyFaceMeshVertex(IGateDbPolyFaceMeshVertex* vertex, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbVertex*)vertex, databaseFactory)
    {
        m_vertex = vertex;
    }

    private IGateDbPolyFaceMeshVertex* m_vertex;

    internal IGateDbPolyFaceMeshVertex* NativeVertex()
    {
        return m_vertex;
    }
}
