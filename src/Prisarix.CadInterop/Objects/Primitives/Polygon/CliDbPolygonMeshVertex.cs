/*
 * Wraps a native polygon mesh vertex: the vertex base class gets the pointer, and NativeVertex
 * hands the original typed pointer back to callers inside the assembly.
 */
namespace Prisarix.CadInterop.Objects.Primitives.Polygon;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Native;
using Prisarix.Scaffolding.PInvoke;

internal sealed unsafe class CliDbPolygonMeshVertex : CliDbVertex, IDbPolygonMeshVertexInternal
{
    internal unsafe CliDbPolygonMeshVertex(IGateDbPolygonMeshVertex* vertex, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbVertex*)vertex, databaseFactory)
    {
        m_vertex = vertex;
    }

    private IGateDbPolygonMeshVertex* m_vertex;

    internal IGateDbPolygonMeshVertex* NativeVertex()
    {
        return m_vertex;
    }
}
