using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDbSpatialFilter : CliDbObject, IDbSpatialFilterInternal
    {
        private unsafe IGateDbSpatialFilter* m_spatialFilter;
    }
}
