using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDbTextStyleTable : CliDbSymbolTable, IDbTextStyleTableInternal
    {
        private unsafe IGateDbTextStyleTable* m_dbTextStyleTable;
    }
}
