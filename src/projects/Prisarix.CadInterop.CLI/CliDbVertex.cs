using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal class CliDbVertex : CliDbEntity, IDbVertex
    {
        private unsafe IGateDbVertex* m_dbVertex;
    }
}
