namespace Prisarix.CadInterop.Objects.Primitives.Polygon;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Native;
using Prisarix.Scaffolding.PInvoke;

internal sealed unsafe class CliDbPolyFaceMeshVertex : CliDbVertex, IDbPolyFaceMeshVertexInternal
{
    private IGateDbPolyFaceMeshVertex* m_vertex;

    internal IGateDbPolyFaceMeshVertex* NativeVertex()
    {
        return m_vertex;
    }
}
