using Prisarix.CadInterop.Objects.Primitives;
using IDbLayerTableInternal = Prisarix.CadInterop.Objects.Primitives.IDbLayerTableInternal;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDbLayerTable : CliDbSymbolTable, IDbLayerTableInternal
    {
        private unsafe IGateDbLayerTable* m_dbLayerTable;
    }
}
