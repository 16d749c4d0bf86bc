/*
 * Deepest image wrapper: DbImage, DbRasterImage and this class each keep their own private native
 * pointer.
 */
#nullable disable

using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Images;

internal sealed class DbWipeout : DbRasterImage, IDbWipeoutInternal
{
    #region Common members

    private unsafe Native.IDbWipeout* m_dbWipeout;

    #endregion
}
