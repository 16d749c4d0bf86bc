/*
 * Entity wrapper for surfaces, storing a private typed pointer to the native surface.
 */
#nullable disable

using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

internal sealed class DbSurface : DbEntity, IDbSurfaceInternal
{
    #region Common members

    private unsafe Native.IDbSurface* m_surface;

    #endregion
}
