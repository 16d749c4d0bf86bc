using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDbLineTypeTable : CliDbSymbolTable, IDbLineTypeTableInternal
    {
        private unsafe IGateDbLineTypeTable* m_lineTypeTable;
    }
}
