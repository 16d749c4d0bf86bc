namespace Prisarix.CadInterop.Objects.Primitives;

internal unsafe sealed partial class CliDb3DPolylineVertex : CliDbVertex, IDb3DPolylineVertexInternal
{
    private readonly IGateDb3dPolylineVertex* m_db3DPolylineVertex = null;

    internal IGateDb3dPolylineVertex* NativeVertex()
    {
        return m_db3DPolylineVertex;
    }
}
