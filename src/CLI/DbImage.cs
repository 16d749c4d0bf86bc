/*
 * Entity wrapper for images; DbRasterImage and DbWipeout build on it.
 */
#nullable disable

using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives.Images;

internal class DbImage : DbEntity, IDbImageInternal
{
    #region Common members

    private unsafe Native.IDbImage* m_dbImage;

    #endregion
}
