/*
 * Wraps a native image pointer. The base entity class receives it cast to IGateCadDbEntity*, while
 * m_dbImage keeps the image-typed pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Images;

namespace Prisarix.CadInterop.CLI
{
    internal class CliDbImage : CliDbEntity, IDbImageInternal
    {
        internal unsafe CliDbImage(IGateDbImage* dbImage, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateCadDbEntity*)dbImage, databaseFactory)
        {
            m_dbImage = dbImage;
        }

        private unsafe IGateDbImage* m_dbImage;
    }
}
