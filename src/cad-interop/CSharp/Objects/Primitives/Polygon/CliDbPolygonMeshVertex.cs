namespace Prisarix.CadInterop.Objects.Primitives.Polygon;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Native;
using Prisarix.Scaffolding.PInvoke;

internal sealed unsafe class CliDbPolygonMeshVertex : CliDbVertex, IDbPolygonMeshVertexInternal
{
    private IGateDbPolygonMeshVertex* m_vertex;

    internal IGateDbPolygonMeshVertex* NativeVertex()
    {
        return m_vertex;
    }
}
