/*
 * Wraps a native spatial filter as a database object. The base receives the pointer cast to
 * IGateCadDbObject*, and m_spatialFilter keeps the filter-typed pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDbSpatialFilter : CliDbObject, IDbSpatialFilterInternal
    {
        internal unsafe CliDbSpatialFilter(IGateDbSpatialFilter* spatialFilter, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateCadDbObject*)spatialFilter, databaseFactory)
        {
            m_spatialFilter = spatialFilter;
        }

        private unsafe IGateDbSpatialFilter* m_spatialFilter;
    }
}
