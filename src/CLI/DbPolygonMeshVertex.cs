/*
 * Vertex wrapper for polygon meshes with its own typed native pointer, handed out through
 * NativeVertex.
 */
#nullable disable

using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

internal sealed class DbPolygonMeshVertex : DbVertex, IDbPolygonMeshVertexInternal
{
    #region Common members

    /// <summary>
    /// Kept apart from the private base-class pointer in DbVertex.
    /// </summary>
    private unsafe Native.IDbPolygonMeshVertex* m_vertex;

    #endregion

    #region Interface support

    #region Common methods defined in a helper class

    // return this.m_vertex
    internal unsafe Native.IDbPolygonMeshVertex* NativeVertex()
    {
        // Returns the stored pointer, so callers reach the same native object.
        return m_vertex;
    }

    #endregion

    #endregion
}
