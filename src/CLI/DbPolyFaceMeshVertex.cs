/*
 * Vertex wrapper for polyface meshes that adds its own typed native pointer and exposes it through
 * NativeVertex.
 */
#nullable disable

using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

internal sealed class DbPolyFaceMeshVertex : DbVertex, IDbPolyFaceMeshVertexInternal
{
    #region Common members

    /// <summary>
    /// Typed separately from DbVertex's pointer, which is private there and so not reachable here.
    /// </summary>
    private unsafe Native.IDbPolyFaceMeshVertex* m_vertex;

    #endregion

    #region Interface support

    #region IDbPolyFaceMeshVertexInternal methods

    // return this.m_vertex
    internal unsafe Native.IDbPolyFaceMeshVertex* NativeVertex() => m_vertex;

    #endregion

    #endregion
}
