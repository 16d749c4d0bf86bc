/*
 * Wraps a native 3D polyline vertex pointer. The base class receives it cast to the general vertex
 * type, and the field keeps the same address under its specific type.
 */
namespace Prisarix.CadInterop.Objects.Primitives;

internal unsafe sealed partial class CliDb3DPolylineVertex : CliDbVertex, IDb3DPolylineVertexInternal
{
    internal unsafe CliDb3DPolylineVertex(IGateDb3dPolylineVertex* db3DPolylineVertex, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbVertex*)db3DPolylineVertex, databaseFactory)
    {
        m_db3DPolylineVertex = db3DPolylineVertex;
    }

    private readonly IGateDb3dPolylineVertex* m_db3DPolylineVertex = null;

    /// <summary>
    /// Returns the pointer stored by the constructor as is, with no null check.
    /// </summary>
    internal IGateDb3dPolylineVertex* NativeVertex()
    {
        return m_db3DPolylineVertex;
    }
}
