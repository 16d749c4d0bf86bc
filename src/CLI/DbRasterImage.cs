/*
 * Middle layer between DbImage and DbWipeout, adding a raster-image-typed native pointer alongside
 * its base's.
 */
#nullable disable

using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Images;

internal class DbRasterImage : DbImage, IDbRasterImageInternal
{
    #region Common members

    private unsafe Native.IDbRasterImage* m_dbRasterImage;

    #endregion
}
