/*
 * Wipeout wrapper built on the raster image wrapper. The base receives the pointer cast to
 * IGateDbRasterImage*, and m_dbWipeout keeps its wipeout type.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Images;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDbWipeout : CliDbRasterImage, IDbWipeoutInternal
    {
        internal unsafe CliDbWipeout(IGateDbWipeout* dbWipeout, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateDbRasterImage*)dbWipeout, databaseFactory)
        {
            m_dbWipeout = dbWipeout;
        }

        private unsafe IGateDbWipeout* m_dbWipeout;
    }
}
