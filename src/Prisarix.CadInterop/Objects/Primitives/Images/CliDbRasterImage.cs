/*
 * Wraps a native raster image pointer: the image base class gets it as a generic image pointer,
 * and m_dbRasterImage keeps the same pointer at its raster-image type.
 */
namespace Prisarix.CadInterop.Objects.Primitives.Images;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Native;
using Prisarix.Scaffolding.PInvoke;

internal unsafe class CliDbRasterImage : CliDbImage, IDbRasterImageInternal
{
    internal unsafe CliDbRasterImage(IGateDbRasterImage* dbRasterImage, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbImage*)dbRasterImage, databaseFactory)
    {
        m_dbRasterImage = dbRasterImage;
    }

    private IGateDbRasterImage* m_dbRasterImage;
}
